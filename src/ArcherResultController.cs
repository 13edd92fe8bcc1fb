using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The result screen. After a priority run the first step is the priority window (ARC_01, complete
/// or fail stamp, from the run's IsPriorityComplete); step 2 shows the run's score, distance and gears.
/// </summary>
public class ArcherResultController : FSMSystem
{
	public ARC_01 Step1;
	public Text txtTapToContinue;
	public RectTransform Step2Window;
	public Text txtResult;

	/// <summary>Step 2 is a plain state: it only ends step 1.</summary>
	FSMState mStep2 = new FSMState();

	void Start()
	{
		ShowTapToContinue(false);
		Step2Window.gameObject.SetActive(false);
		AddState(Step1);
		AddState(mStep2);
		if (PlayerProgress.Instance.isPriorityRun)
		{
			string detail = GameDatabase.Instance.systemMessages[SystemMessageNames.ui_mission_priority_mission.ToString()];
			Step1.SetPriorityDetails(this, PlayerProgress.Instance.lastGameTrackables.IsPriorityComplete, detail);
			GoToState(Step1);
		}
		else
		{
			GoStep2();
		}
	}

	public void ShowTapToContinue(bool isShow)
	{
		txtTapToContinue.gameObject.SetActive(isShow);
	}

	public void GoStep2()
	{
		GoToState(mStep2);
		GameTrackables run = PlayerProgress.Instance.lastGameTrackables;
		txtResult.text = "SCORE " + (int)run.GameScore + "\nDISTANCE " + (int)run.Distance + "\nGEARS " + (int)run.Gears;
		Step2Window.gameObject.SetActive(true);
	}
}
