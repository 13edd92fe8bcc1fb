/*
 * Checks the timed sequences of the FreedomArmory upgrade room by firing GalnorioEvent calls,
 * stepping simulated time and then reading camera position, object activity and logged sound names
 * at set moments. The camera is compared with marker objects under UpgradeRoom rather than with
 * fixed coordinates, and sounds are seen by capturing what is written to Console.Out while an
 * action runs.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Armory
{
	/// <summary>
	/// The upgrade room of FreedomArmory: the gacha reveal, the tutorial draws, the fusion and
	/// promote animations; then the rank texts and the blinding light.
	/// </summary>
	public class UpgradeRoomTests
	{
		static GameObject Find(string path) { return EngineDriver.Find(path); }
		static bool Active(string path) { return Find(path).activeSelf; }
		/// <summary>
		/// Camera and Post read world positions, so a camera move counts as finished only once
		/// Camera equals a post's position exactly.
		/// </summary>
		static Vector3 Camera { get { return Find("UpgradeRoom/ShowRoomCamera").transform.position; } }
		static Vector3 Post(string name) { return Find("UpgradeRoom/" + name).transform.position; }

		/// <summary>Runs the action with the log captured and returns the log.</summary>
		static string Log(Action action)
		{
			// The old writer is put back in finally, so a failing action does not leave later
			// tests writing into this StringWriter.
			TextWriter console = Console.Out;
			var log = new StringWriter();
			Console.SetOut(log);
			try { action(); }
			finally { Console.SetOut(console); }
			return log.ToString();
		}

		static void Load()
		{
			Host.Program.Start("FreedomArmory");
			EngineDriver.Run(0.1f);
		}

		[Fact]
		public void GachaAddsAndEquipsAnArmorThenRevealsItsRankAtFiveSeconds()
		{
			Load();
			var inventory = PlayerProgress.Instance.Inventory;
			GalnorioEvent.Gacha(GashaponType.GACHA_PREMIUM);
			ArmorInventoryItem drawn = inventory.GetLastItem();
			// The premium draw adds a third armor and equips it: Armors.Count goes from 2 to 3 and
			// EquippedID becomes 2, the new item's index.
			Assert.Equal((3, 2), (inventory.Armors.Count, inventory.EquippedID));
			Assert.Contains(GashaponType.GACHA_PREMIUM, drawn.EquipData().gashapons);
			EngineDriver.Run(0.5f);
			// Half a second after the draw the camera has reached GachaCameraPost.
			Assert.Equal(Post("GachaCameraPost"), Camera);
			GalnorioEvent.TapToContinue();
			EngineDriver.Run(0.1f);
			// A tenth of a second after the tap the weapon is hidden.
			Assert.False(Active("UpgradeRoom/Model/Talrimex/weapon"));
			EngineDriver.Run(4.2f);
			string rankText = "GachaText/Rank" + (RankEnum)drawn.BaseRank();
			// At 4.8 s after the draw the plates are on but the rank text is not; at 5.2 s it is
			// shown, so the reveal falls between the two.
			Assert.Equal((false, true), (Active(rankText), Active("UpgradeRoom/Model/Talrimex/outerArmors/Plate0")));
			EngineDriver.Run(0.4f);
			Assert.True(Active(rankText));
			EngineDriver.Run(1.5f);
			// By 6.7 s the camera has gone on to AfterGachaCameraPost.
			Assert.Equal(Post("AfterGachaCameraPost"), Camera);
			Assert.Empty(EngineDriver.Errors);
		}

		[Fact]
		public void TapAfterOneSecondSkipsToTheEndOnce()
		{
			Load();
			GalnorioEvent.Gacha(GashaponType.GACHA_STANDARD);
			EngineDriver.Run(1.2f);
			// By 1.2 s into the draw the tap prompt is showing.
			Assert.True(Active("UpgradeRoom/GachaAnimator/tapToContinue"));
			string log = Log(() => { GalnorioEvent.TapToContinue(); EngineDriver.Run(6f); });
			// Tapping skips to the end state: prompt off, weapon back on, fader off and the drawn
			// rank's text shown.
			Assert.Equal((false, true, false), (Active("UpgradeRoom/GachaAnimator/tapToContinue"), Active("UpgradeRoom/Model/Talrimex/weapon"), Active("BlindingLight/mFader")));
			Assert.True(Active("GachaText/Rank" + (RankEnum)PlayerProgress.Instance.Inventory.GetLastItem().BaseRank()));
			// The reveal sound must be logged exactly once, so skipping does not also play it
			// again at its normal moment.
			Assert.Single(Regex.Matches(log, "ui_upgrade_reveal"));
			Assert.Equal(Post("AfterGachaCameraPost"), Camera);
		}

		[Theory]
		[InlineData(true, 1, 1000, 10)]
		[InlineData(false, 7, 500, 60)]
		public void TutorialDrawPaysAddsItsArmorOncePerEnable(bool premium, int armorID, int gears, int minerals)
		{
			Load();
			Action draw = premium ? GalnorioEvent.RigGacha_Base : GalnorioEvent.RigGacha_Sac;
			// The chosen tutorial draw runs first, then both kinds are called again; only the
			// first may count, so there are three armors whichever kind came first.
			draw();
			GalnorioEvent.RigGacha_Sac();
			GalnorioEvent.RigGacha_Base();
			var p = PlayerProgress.Instance;
			// Base gives armor 1 and leaves gears at 1000; Sac gives armor 7 and gears of 500;
			// each also sets its own mineral count.
			Assert.Equal((3, armorID, 2, gears, minerals), (p.Inventory.Armors.Count, p.Inventory.GetLastItem().armorID, p.Inventory.EquippedID, p.Currencies.Gears, p.Currencies.Minerals));
			EngineDriver.Run(6.5f);
			// Disabling and enabling UpgradeRoom arms the tutorial draw again, so the next draw
			// adds a fourth armor.
			Find("UpgradeRoom").SetActive(false);
			Find("UpgradeRoom").SetActive(true);
			draw();
			Assert.Equal(4, p.Inventory.Armors.Count);
		}

		[Theory]
		[InlineData(false, "yFusion")]
		[InlineData(true, "yPromote")]
		public void UpgradeAnimationMovesTheCameraAndEquipsAfterwards(bool promote, string animator)
		{
			Load();
			var inventory = PlayerProgress.Instance.Inventory;
			// Both animations get inventory index 1 and Scout Frame as both armors.
			if (promote) GalnorioEvent.PromoteAnimate(1, inventory.Armors[1], inventory.Armors[1]);
			else GalnorioEvent.FusionAnimate(1, inventory.Armors[1], inventory.Armors[1]);
			EngineDriver.Run(0.5f);
			Assert.Equal(Post("GachaCameraPost"), Camera);
			Assert.False(Find("UpgradeRoom/Model").GetComponent<TalrimexAutoPose>().isAutoPose);
			// Half a second in, the camera is at GachaCameraPost, auto-pose is off and the chosen
			// animator has had only the OnStart trigger.
			Assert.Equal(new[] { "OnStart" }, Find("UpgradeRoom/" + animator + "/mAnimator").GetComponent<Animator>().Triggers);
			EngineDriver.Run(3f);
			Assert.Equal(Post("AfterGachaCameraPost"), Camera);
			// At 3.5 s the camera is back, armor 1 is equipped with the change-armor particle on
			// and auto-pose restored; the armory details then name Scout Frame.
			Assert.Equal((1, true, true), (inventory.EquippedID, Active("UpgradeRoom/ChangeArmorParticle"), Find("UpgradeRoom/Model").GetComponent<TalrimexAutoPose>().isAutoPose));
			Assert.Equal("SCOUT FRAME", Find("Armory/ArmoryDetails/ArmorName").GetComponent<Text>().text);
		}

		[Theory]
		[InlineData(0, "ui_sound_armor_common")]
		[InlineData(1, "ui_sound_armor_rare")]
		[InlineData(2, "ui_sound_armor_epic")]
		[InlineData(4, null)]
		public void RankTextShowsItsIndexWithASoundForTheFirstThree(int rank, string sound)
		{
			Load();
			string log = Log(() => GalnorioEvent.ShowGachaText(rank));
			Assert.True(Active("GachaText/Rank" + (RankEnum)rank));
			// The sound is the first ui_sound_armor_ name in the log: ranks 0 to 2 each log their
			// own, and rank 4 logs none, which the match turns into null.
			Assert.Equal(sound, Regex.Match(log, "ui_sound_armor_\\w+") is var m && m.Success ? m.Value : null);
			GalnorioEvent.HideGachaText();
			Assert.False(Active("GachaText/Rank" + (RankEnum)rank));
		}

		[Fact]
		public void BlindingLightShowAndHideTakeOverEachOther()
		{
			Load();
			var fader = Find("BlindingLight/mFader").GetComponent<Image>();
			GalnorioEvent.ShowBlindLight(2f);
			EngineDriver.Run(0.5f);
			Assert.True(fader.gameObject.activeSelf);
			// A 0.5 s hide issued while a 2 s show is running takes over, leaving the fader
			// inactive at alpha 0 two seconds later.
			GalnorioEvent.HideBlindLight(0.5f);
			EngineDriver.Run(2f);
			Assert.Equal((false, 0f), (fader.gameObject.activeSelf, fader.color.a));
			GalnorioEvent.ShowBlindLight(0.5f);
			EngineDriver.Run(0.1f);
			GalnorioEvent.HideBlindLight(1f);
			EngineDriver.Run(0.1f);
			// Show, hide and show 0.1 s apart: the last show wins, ending active at full alpha.
			GalnorioEvent.ShowBlindLight(0.5f);
			EngineDriver.Run(1.5f);
			Assert.Equal((true, 1f), (fader.gameObject.activeSelf, fader.color.a));
		}
	}
}
