/*
 * Opens the pause menu in GurlGame with the Escape key after the ready phase, then checks time
 * scale, which canvas takes touches, the resume countdown, the exit dialog and the stored
 * settings. EngineDriver.Run keeps stepping while Time.timeScale is 0, so the countdown has to
 * advance on unscaled time.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.InGame
{
	/// <summary>
	/// In GurlGame: the pause menu opened by the Pause action, the resume countdown, the exit
	/// dialog and the settings toggles.
	/// </summary>
	public class PauseMenuTests
	{
		/// <summary>Starts a run, lets the ready phase pass and presses the back key (the pause button).</summary>
		static PauseController Paused()
		{
			Host.Program.Start("GurlGame");
			EngineDriver.Run(3.5f);
			EngineDriver.PressKey(KeyCode.Escape);
			EngineDriver.Frame();
			return Object.FindObjectOfType<PauseController>();
		}

		[Fact]
		public void ResumeCountsDownInUnscaledTimeAndGivesTouchesBackAt3_8s()
		{
			PauseController pause = Paused();
			// Pausing stops time and moves touches from the game canvas to the menu canvas.
			Assert.Equal((0f, true, false), (Time.timeScale, pause.mCanvas.blocksRaycasts, pause.GameCanvas.blocksRaycasts));
			Assert.Equal(("Recruit Frame", "DESTROY_MINIONS 50"), (pause.ArmorName.text, pause.Mission1.txtTarget.text));

			// Resume is pressed twice; the digits must still read 3, 2, 1, once a second.
			pause.OnBtnResume();
			pause.OnBtnResume();
			string seen = "";
			for (int i = 0; i < 3; i++)
			{
				// Reads at 0.5, 1.5 and 2.5 s, the middle of each digit's second.
				EngineDriver.Run(i == 0 ? 0.5f : 1f);
				seen += pause.PauseCountdown.text;
			}
			Assert.Equal("321", seen);
			EngineDriver.Run(1.2f);
			Assert.False(pause.PauseCountdown.gameObject.activeSelf);
			// At 3.7 s the digits are gone, yet time is still frozen and touches still blocked.
			Assert.Equal((0f, false), (Time.timeScale, pause.GameCanvas.blocksRaycasts));
			EngineDriver.Run(0.2f);
			// By 3.9 s time runs and touches are back, so the hand-back falls at 3.8 s.
			Assert.Equal((1f, false, true), (Time.timeScale, pause.mCanvas.blocksRaycasts, pause.GameCanvas.blocksRaycasts));
			Assert.False(pause.scrl_Buttons.gameObject.activeSelf);
			Assert.Empty(EngineDriver.Errors);
		}

		[Fact]
		public void ExitAsksAndYesEndsTheGame()
		{
			PauseController pause = Paused();
			pause.OnBtnExit();
			Assert.True(FreedomDialog.Instance.isWindowShowed);
			Assert.Equal("confirm_exitgame", FreedomDialog.Instance.MessageName.ToString());

			FreedomDialog.Instance.YesButton.onClick.Invoke();
			EngineDriver.Run(0.1f);
			// Yes loads FreedomResult and restores time scale to 1.
			Assert.Equal(("FreedomResult", 1f), (EngineDriver.CurrentScene, Time.timeScale));
			Assert.Empty(EngineDriver.Errors);
		}

		[Fact]
		public void UnpauseCommandWhileDialogIsOpenClosesOnlyTheDialog()
		{
			PauseController pause = Paused();
			pause.OnBtnExit();
			// Escape with the exit dialog open closes only the dialog; the game stays paused with
			// the menu showing.
			EngineDriver.PressKey(KeyCode.Escape);
			EngineDriver.Frame();
			Assert.False(FreedomDialog.Instance.isWindowShowed);
			Assert.Equal((true, 0f), (GameManager.Instance.isPaused, Time.timeScale));
			Assert.True(pause.scrl_Buttons.isWindowShowed);

			// With the dialog closed, the same command resumes.
			EngineDriver.PressKey(KeyCode.Escape);
			// Four seconds covers the 3.8 s countdown.
			EngineDriver.Run(4f);
			Assert.Equal(("GurlGame", false), (EngineDriver.CurrentScene, GameManager.Instance.isPaused));
		}

		[Fact]
		public void TogglesAreAppliedAndStored()
		{
			PauseController pause = Paused();
			pause.OnToggleMusic();
			pause.OnToggleVoice();
			pause.OnToggleControl();
			PlayerProgressSettings settings = PlayerProgress.Instance.Settings;
			// Music and voice are switched off while SFX keeps its default; the control mode
			// becomes Virtual.
			Assert.Equal((false, true, false), (settings.IsMusicActive, settings.IsSFXActive, settings.IsVoiceActive));
			Assert.Equal((int)InputList.ControlMode.Virtual, settings.ControlMode);
			Assert.False(pause.ToggleMusic.OnIcon.activeSelf);

			// The menu opened again shows what was stored.
			pause.OnToggleControl();
			// DoPause rebuilds the toggles from the stored settings, so control shows the second
			// change and music stays off.
			pause.DoPause();
			Assert.Equal((false, false), (pause.ToggleMusic.isToggled, pause.ToggleControl.isToggled));
		}
	}
}
