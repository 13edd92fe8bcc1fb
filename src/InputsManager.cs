using UnityEngine;

/// <summary>
/// The game's action buttons. Pause pauses a running game; pressed while paused it asks the pause
/// menu to resume (onGamePauseCommandE(false)). The back key is the pause button.
/// </summary>
public class InputsManager : MonoBehaviour
{
	public static InputsManager Instance { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
			ActionButtonDown(InputList.ActionButton.Pause, Input.mousePosition);
	}

	public void ActionButtonDown(InputList.ActionButton button, Vector3 position)
	{
		switch (button)
		{
		case InputList.ActionButton.Pause:
			if (GameManager.Instance.isPaused)
				GameplayEventsManager.OnGamePauseCommand(false);
			else
				GameManager.Instance.PauseGame(true);
			break;
		}
	}
}
