/*
 * Drives the FreedomResult scene through EngineDriver to check the first step of
 * ArcherResultController. It covers the timed show of Step1, which stamp shows for a complete or
 * failed priority run, when the tap prompt appears, and how taps skip the show or move on to
 * Step2Window. Result starts the host, marks a priority run with the chosen outcome, loads the
 * scene and runs one frame before it looks up the controller.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.InGame
{
	/// <summary>
	/// In FreedomResult: the priority window (ARC_01) as ArcherResultController's first step.
	/// </summary>
	public class ResultTests
	{
		static ArcherResultController Result(bool complete)
		{
			Host.Program.Start("FreedomResult");
			PlayerProgress.Instance.isPriorityRun = true;
			PlayerProgress.Instance.lastGameTrackables.IsPriorityComplete = complete;
			EngineDriver.LoadScene("FreedomResult");
			EngineDriver.Frame();
			return Object.FindObjectOfType<ArcherResultController>();
		}

		[Fact]
		public void ShowSequenceStampsThenTapHidesToStep2()
		{
			Host.Program.Start("FreedomResult");
			Assert.True(Object.FindObjectOfType<ArcherResultController>().Step2Window.gameObject.activeSelf);

			ArcherResultController result = Result(true);
			ARC_01 step = result.Step1;
			// At 0.9 s the main window is up but neither the stamp nor the prompt is. By 1.2 s the
			// complete stamp and the prompt are on, so the show ends between the two.
			EngineDriver.Run(0.9f);
			Assert.Equal((true, false, false), (step.MainWindow.gameObject.activeSelf, step.ImgComplete.gameObject.activeSelf, result.txtTapToContinue.gameObject.activeSelf));
			EngineDriver.Run(0.3f);
			Assert.Equal((true, false, true), (step.ImgComplete.gameObject.activeSelf, step.ImgFail.gameObject.activeSelf, result.txtTapToContinue.gameObject.activeSelf));

			// A tap after the show hides step 1, and Step2Window turns on only after the 0.7 s
			// hide, when MainWindow is already inactive.
			GalnorioEvent.TapToContinue();
			Assert.False(result.Step2Window.gameObject.activeSelf);
			EngineDriver.Run(0.7f);
			Assert.Equal((true, false), (result.Step2Window.gameObject.activeSelf, step.MainWindow.gameObject.activeSelf));
			Assert.Empty(EngineDriver.Errors);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void TapDuringTheShowQuickShowsAndTapWhileHidingEndsIt(bool complete)
		{
			ArcherResultController result = Result(complete);
			ARC_01 step = result.Step1;
			EngineDriver.Run(0.3f);
			Assert.False(result.txtTapToContinue.gameObject.activeSelf);

			// A tap at 0.3 s, before the prompt, jumps to the end state: the matching stamp at (0,
			// -15) and the window at 600 by 140.
			GalnorioEvent.TapToContinue();
			RectTransform stamp = complete ? step.ImgComplete : step.ImgFail;
			Assert.Equal((true, false, true), (stamp.gameObject.activeSelf, (complete ? step.ImgFail : step.ImgComplete).gameObject.activeSelf, result.txtTapToContinue.gameObject.activeSelf));
			Assert.Equal((new Vector3(0f, -15f, 0f), new Vector2(600, 140)), (stamp.anchoredPosition3D, step.MainWindow.sizeDelta));

			// The next tap starts the hide, a tap 0.2 s into it brings Step2Window up at once, and
			// a second more leaves MainWindow at x 800.
			GalnorioEvent.TapToContinue();
			EngineDriver.Run(0.2f);
			GalnorioEvent.TapToContinue();
			Assert.True(result.Step2Window.gameObject.activeSelf);
			GalnorioEvent.TapToContinue();
			EngineDriver.Run(1f);
			Assert.Equal(new Vector3(800f, 0f, 0f), step.MainWindow.anchoredPosition3D);
			Assert.Empty(EngineDriver.Errors);
		}
	}
}
