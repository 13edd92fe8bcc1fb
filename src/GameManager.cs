using System.Collections;
using UnityEngine;

/// <summary>
/// Runs the game scene: the ready phase (ReadyTime seconds) then the basic game, pause and resume
/// (Time.timeScale 0 / 1), and the end of the run, which goes to the result scene.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance { get; private set; }

	public float ReadyTime = 3f;
	public GameStates currentState = GameStates.None;
	public bool isPaused;

	void Awake()
	{
		Instance = this;
	}

	void OnEnable()
	{
		GameplayEventsManager.onGameResumeCountdownEndE += HandleResumeCountdownEnd;
		GameplayEventsManager.onGameStateGameEndedE += HandleGameEnded;
	}

	void OnDisable()
	{
		GameplayEventsManager.onGameResumeCountdownEndE -= HandleResumeCountdownEnd;
		GameplayEventsManager.onGameStateGameEndedE -= HandleGameEnded;
	}

	void Start()
	{
		// A new run records from nothing.
		PlayerProgress.Instance.lastGameTrackables = new GameTrackables();
		StartCoroutine(ReadyPhase());
	}

	IEnumerator ReadyPhase()
	{
		SetState(GameStates.GameReady);
		GameplayEventsManager.OnGameStateGameReady();
		yield return new WaitForSeconds(ReadyTime);
		SetState(GameStates.BasicGame);
	}

	public void SetState(GameStates state)
	{
		currentState = state;
		GameplayEventsManager.OnGameStateEnter(state);
	}

	/// <summary>Stops (or restarts) game time and tells the pause menu.</summary>
	public void PauseGame(bool pause)
	{
		isPaused = pause;
		Time.timeScale = pause ? 0f : 1f;
		GameplayEventsManager.OnGamePause(pause);
	}

	void HandleResumeCountdownEnd()
	{
		PauseGame(false);
	}

	void HandleGameEnded()
	{
		StopAllCoroutines();
		SetState(GameStates.EndGame);
		StartCoroutine(GoToResult());
	}

	/// <summary>The result loads one frame later, after the callers of the end event returned.</summary>
	IEnumerator GoToResult()
	{
		yield return null;
		Time.timeScale = 1f;
		if (SceneManager.Instance)
			SceneManager.Instance.GoToScene(TargetScenes.FreedomResult);
		else
			Application.LoadLevel(TargetScenes.FreedomResult.ToString());
	}
}
