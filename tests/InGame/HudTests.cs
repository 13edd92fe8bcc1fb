/*
 * Starts GurlGame and raises GameplayEventsManager combo events or sets run state directly, then
 * checks which HUD objects are active, their texts and their sprite names after simulated time.
 * Most checks come 0.4 s after the event, the delay these tests allow for the display to react.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.InGame
{
	/// <summary>
	/// In GurlGame: the combo display, the wave banner, the ready text and the whole-screen fader.
	/// </summary>
	public class HudTests
	{
		static ShootComboHandler Combo()
		{
			Host.Program.Start("GurlGame");
			return Object.FindObjectOfType<ShootComboHandler>();
		}

		[Fact]
		public void Combo12ShowsTheBadgeAndEndingShowsVeryCombo()
		{
			ShootComboHandler combo = Combo();
			// 3.2 s is past the 3 s ready text.
			EngineDriver.Run(3.2f);
			GameplayEventsManager.OnGameComboChanged(12);
			GameplayEventsManager.OnGameComboDurationUpdated(0.4f);
			EngineDriver.Run(0.4f);
			// Combo 12 shows the counter and the extra badge, text 12 and a timer fill equal to
			// the 0.4 s duration sent.
			Assert.Equal((true, true, "12", 0.4f), (combo.ComboBG.gameObject.activeSelf, combo.ComboExtra.gameObject.activeSelf, combo.txtComboPoint.text, combo.ComboTimer.fillAmount));

			// Ending at 12 hides the counter and badge and shows the VERY_COMBO banner, which is
			// gone 2 s later.
			GameplayEventsManager.OnGameComboEnded(12);
			EngineDriver.Run(0.4f);
			Assert.Equal((false, false, true), (combo.ComboBG.gameObject.activeSelf, combo.ComboExtra.gameObject.activeSelf, combo.ComboText.gameObject.activeSelf));
			Assert.Equal("combo_VERY_COMBO", combo.ComboText.sprite.name);
			EngineDriver.Run(2f);
			Assert.False(combo.ComboText.gameObject.activeSelf);

			// A hit 0.1 s after a combo ends keeps the window open for the new combo.
			GameplayEventsManager.OnGameComboChanged(2);
			EngineDriver.Run(0.4f);
			GameplayEventsManager.OnGameComboEnded(2);
			EngineDriver.Run(0.1f);
			GameplayEventsManager.OnGameComboChanged(1);
			EngineDriver.Run(0.4f);
			Assert.True(combo.ComboBG.gameObject.activeSelf);

			// A boss hides a running combo.
			GameplayEventsManager.OnGameComboChanged(3);
			// Combo 3 is still showing when the boss state begins.
			GameManager.Instance.SetState(GameStates.Boss);
			EngineDriver.Run(0.4f);
			Assert.False(combo.ComboBG.gameObject.activeSelf);
			Assert.Empty(EngineDriver.Errors);
		}

		/// <summary>
		/// The bands at their edges: no banner at 1, WOW from 2 to 5, MUCH_HIT from 6 to 10,
		/// VERY_COMBO from 11 to 15, SUCH_SCORE from 16 to 20 and SO_PURRFECT from 21; the badge
		/// shows from 10 up.
		/// </summary>
		[Theory]
		[InlineData(1, false, null)]
		[InlineData(2, false, "WOW")]
		[InlineData(5, false, "WOW")]
		[InlineData(6, false, "MUCH_HIT")]
		[InlineData(9, false, "MUCH_HIT")]
		[InlineData(10, true, "MUCH_HIT")]
		[InlineData(11, true, "VERY_COMBO")]
		[InlineData(15, true, "VERY_COMBO")]
		[InlineData(16, true, "SUCH_SCORE")]
		[InlineData(20, true, "SUCH_SCORE")]
		[InlineData(21, true, "SO_PURRFECT")]
		public void ComboThresholdsAtTheirEdges(int hits, bool badge, string banner)
		{
			ShootComboHandler combo = Combo();
			GameplayEventsManager.OnGameComboChanged(hits);
			EngineDriver.Run(0.4f);
			Assert.Equal(badge, combo.ComboExtra.gameObject.activeSelf);
			GameplayEventsManager.OnGameComboEnded(hits);
			// One frame after the end event the banner is already set.
			EngineDriver.Frame();
			Assert.Equal(banner != null, combo.ComboText.gameObject.activeSelf);
			if (banner != null)
				Assert.Equal("combo_" + banner, combo.ComboText.sprite.name);
		}

		[Theory]
		[InlineData(false, "WAVE 3")]
		[InlineData(true, null)]
		public void WaveBannerShowsTheNextWaveButNotInAPriorityRun(bool priority, string banner)
		{
			Host.Program.Start("GurlGame");
			WaveCounter wave = Object.FindObjectOfType<WaveCounter>();
			PlayerProgress.Instance.isPriorityRun = priority;
			// WaveCount 2 makes the banner announce wave 3; a priority run shows none.
			PlayerProgress.Instance.lastGameTrackables.WaveCount = 2;
			EngineDriver.Run(3.2f);
			Assert.Equal(banner != null, wave.imgBG.gameObject.activeSelf);
			if (banner != null)
				Assert.Equal(banner, wave.txtWave.text);
		}

		[Fact]
		public void ReadyTextLasts3sAndFaderFadesInThenOut()
		{
			Host.Program.Start("GurlGame");
			Animator ready = Object.FindObjectOfType<ReadyAnimator>().readyAnim;
			// The ready animator starts active with the ready trigger and is hidden by 3.05 s.
			Assert.Equal((true, "ready"), (ready.gameObject.activeSelf, ready.Triggers[0]));
			EngineDriver.Run(3.05f);
			Assert.False(ready.gameObject.activeSelf);

			DFader fader = WholeFader.Instance.mFader;
			// With arguments 0.5, 1 and 2 the fader is fully opaque at 2.4 s and inactive at alpha
			// 0 by 3.6 s.
			WholeFader.Instance.StartCoroutine(WholeFader.Instance.FadeInOutFader(0.5f, 1f, 2f));
			EngineDriver.Run(2.4f);
			Assert.Equal((true, 1f), (fader.gameObject.activeSelf, fader.mImage.color.a));
			EngineDriver.Run(1.2f);
			Assert.Equal((false, 0f), (fader.gameObject.activeSelf, fader.mImage.color.a));
		}
	}
}
