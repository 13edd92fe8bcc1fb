/*
 * Plays the launch when the menu starts a run: it spends a battery, fires the Launching animation,
 * tries a voice line, waits one second and then loads the game scene. Instance is set in Awake,
 * and isLaunching is true only during that wait.
 */
using UnityEngine;
using System.Collections;

public class FreedomTalrimexLauncher : MonoBehaviour
{

	public GameObject BaseCamera;
	public GameObject TalrimexObject;
	public Animator TalrimexAnimator;
	public iTween.EaseType mEase;

	public Transform CameraMenuPost;
	public Transform CameraLaunchPost;
	public Transform TalrimexPodPost;
	public Transform TalrimexCopterPost;

	public GameObject TalrimexBatteryUsedParticleDock;

	public static FreedomTalrimexLauncher Instance;
	public bool isLaunching;

	void Awake()
	{
		Instance = this;
	}

	private void OnEnable()
	{
		isLaunching = false;
	}

	public void LaunchTalrimex()
	{
		StartCoroutine(InitiateLaunch());
	}

	IEnumerator InitiateLaunch()
	{
		isLaunching = true;
		TADebug.LogWarning(DebugFeature.GAMEPLAY, "LUNCH!!");
		TalrimexBatteryUsedParticleDock.SetActive(true);

		BatteryManager.Instance.UseBattery();
		// All three triggers are cleared first, so a trigger still pending from earlier cannot
		// fire after Launching.
		TalrimexAnimator.ResetTrigger("isWeaponCheck");
		TalrimexAnimator.ResetTrigger("Idling");
		TalrimexAnimator.ResetTrigger("Launching");
		TalrimexAnimator.SetTrigger("Launching");
		try
		{
			AudioManager.Instance.PlayVoice(GameParameters.Voices.PRE_LOADING_ON_SALUTE);
		}
		catch (System.Exception ex)
		{
			TADebug.LogWarning(DebugFeature.UI, "Audio Not Found " + ex);

		}
		yield return new WaitForSeconds(1f);
		isLaunching = false;
		// Falls back to Application.LoadLevel by scene name when no SceneManager instance exists.
		if (SceneManager.Instance)
		{
			SceneManager.Instance.GoToScene(TargetScenes.GurlGame);
		}
		else
		{
			Application.LoadLevel(TargetScenes.GurlGame.ToString());
		}

	}
}
