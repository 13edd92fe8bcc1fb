/*
 * Starts the host on its first scene and checks FreedomMenu through its public handlers and
 * simulated keys and taps. The tests cover which pre-run window the start button opens, the
 * battery check that leads to the shop, the back key's debounce and quit dialog, status-bar
 * windows, news fetched from the in-memory Player.IO server, the timed hint, the side menu entries
 * and the locked priority text. Each test changes PlayerProgress through P after the start and
 * waits with EngineDriver.Run, so the times in the asserts are the menu's animation and lockout
 * lengths.
 */
using System.Collections.Generic;
using PlayerIOClient;
using UnityEngine;
using Xunit;

namespace Game.Tests.Menu
{
	/// <summary>
	/// The main menu (FreedomMain) from the host's start: runs, back key, windows, hint, side menu, priority text.
	/// </summary>
	public class FreedomMenuTests
	{
		/// <summary>
		/// Shorthand for the PlayerProgress singleton, which the tests change directly once the
		/// host has started.
		/// </summary>
		static PlayerProgress P { get { return PlayerProgress.Instance; } }

		/// <summary>The host started (the Player.IO server's tables from a file, or unreachable) and the menu past its 1 s start lockout.</summary>
		static FreedomMenu Menu(string playerio = null, bool offline = false)
		{
			Host.Program.Start(Host.Scenes.First, playerio, offline);
			// The 1.5 s wait leaves half a second of margin over the lockout, so handlers called
			// right after return are not ignored.
			EngineDriver.Run(1.5f);
			return Object.FindObjectOfType<FreedomMenu>();
		}

		[Fact]
		public void StartWithBatteryUsesDroneAndBoostsSpendsOneAndLoadsGurlGameAfterOneSecond()
		{
			FreedomMenu menu = Menu();
			menu.TempDroneControl.SelectDrone(1);
			ConsumableManager.Instance.selectedItems.Add(ConsumableTypes.HEALTH_BOOST);
			// Choosing drone 1 and a health boost, then starting, is expected to use the shield
			// drone, move the boost into activeItems and leave TotalBattery at 4. The scene stays
			// FreedomMain at 0.9 s and is GurlGame by 1.1 s.
			menu.onGameModeWindow();
			menu.GoToGame();
			Assert.Equal(("Shield Drone", 1, 4), (menu.TempDroneControl.UsedDrone, ConsumableManager.Instance.activeItems.Count, P.Battery.TotalBattery));
			Assert.Contains("Launching", menu.mTalrimexLauncher.TalrimexAnimator.Triggers);
			EngineDriver.Run(0.9f);
			Assert.Equal("FreedomMain", EngineDriver.CurrentScene);
			EngineDriver.Run(0.2f);
			Assert.Equal("GurlGame", EngineDriver.CurrentScene);
		}

		[Fact]
		public void NoBatteryDuringStartLockoutAsksForTheShopAndClosingUnblocksStartAndBack()
		{
			// Waiting only 0.5 s keeps the menu inside its start lockout. Even so, zero battery
			// brings up the shop question, and accepting leaves the menu in POP_WINDOW with launch
			// and back both allowed, still on FreedomMain.
			Host.Program.Start();
			EngineDriver.Run(0.5f);
			FreedomMenu menu = Object.FindObjectOfType<FreedomMenu>();
			P.Battery.TotalBattery = 0;
			menu.onGameModeWindow();
			Assert.Equal(SystemMessageNames.confirm_no_battery, FreedomDialog.Instance.MessageName);
			Assert.True(FreedomDialog.Instance.isWindowShowed);
			FreedomDialog.Instance._OnYesBtn();
			Assert.True(menu.ShopWindow.isWindowShowed);
			Assert.Equal((UI_STATE.POP_WINDOW, true, true), (menu.ui_state, menu.isCanLaunchGame, menu.isCanBackPressed));
			Assert.Equal("FreedomMain", EngineDriver.CurrentScene);
		}

		/// <summary>Which pre-run window the start button leads to: "mode", "boost" or "launch".</summary>
		[Theory]
		[InlineData(true, true, false, TutorialLevels.TUT_NONE, "mode")]
		[InlineData(true, false, true, TutorialLevels.TUT_NONE, "boost")]
		[InlineData(false, true, true, TutorialLevels.TUT_NONE, "boost")]
		[InlineData(false, false, false, TutorialLevels.TUT_NONE, "launch")]
		[InlineData(false, false, true, TutorialLevels.TUT_06_TECH_BOOST, "boost")]
		[InlineData(true, true, true, TutorialLevels.TUT_01_LEVEL_AND_CURRENCY_AND_BATTERY, "launch")]
		public void StartButtonBranches(bool priorityActive, bool priorityUnlocked, bool boostUnlocked, TutorialLevels tutorial, string expected)
		{
			FreedomMenu menu = Menu();
			P.Missions.IsPriorityActive = priorityActive;
			P.Game.UnlockedFeatureAccess = new[] { priorityUnlocked, boostUnlocked };
			TutorialManager.Instance.activeTutorial = tutorial;
			menu.onGameModeWindow();
			// The label follows the first window found open, checked in the order mode, boost,
			// launch. The rows show that mode needs priority both active and unlocked, and that
			// boost otherwise needs the boost feature. Launch happens when neither applies, and
			// under TUT_01 the button launches directly even with everything unlocked.
			string got = menu.GameModeWindow.isWindowShowed ? "mode" : menu.TechBoostMenu.isWindowShowed ? "boost" : menu.mTalrimexLauncher.isLaunching ? "launch" : "none";
			Assert.Equal(expected, got);
		}

		[Fact]
		public void ModeChoiceIgnoredWhileAnimatingThenOpensBoostWhichTogglesAndDropsTheChoice()
		{
			FreedomMenu menu = Menu();
			P.Missions.IsPriorityActive = true;
			P.Game.UnlockedFeatureAccess = new[] { true, true };
			menu.onGameModeWindow();
			// This first choice arrives while the mode window is still animating in and leaves
			// isPriorityRun false. After 0.4 s the same call sets it and moves to TECH_BOOST.
			menu.SetGameMode(true);
			Assert.False(P.isPriorityRun);
			EngineDriver.Run(0.4f);
			menu.SetGameMode(true);
			Assert.True(P.isPriorityRun);
			Assert.Equal(UI_STATE.TECH_BOOST, menu.ui_state);
			menu.TempBoostControl.ToggleBoost((int)ConsumableTypes.HEALTH_BOOST);
			// Confirming the boost window closes it and returns to MAIN. selectedItems is emptied
			// even though a boost was toggled on.
			menu.OnTechBoost();
			Assert.Equal((false, UI_STATE.MAIN, 0), (menu.TechBoostMenu.isWindowShowed, menu.ui_state, ConsumableManager.Instance.selectedItems.Count));
		}

		[Fact]
		public void BackKeyClosesWindowIgnoresRepeatWithinHalfSecondAndOnMainAsksToQuit()
		{
			FreedomMenu menu = Menu();
			menu.OnDatabase(1);
			EngineDriver.PressKey(KeyCode.Escape);
			EngineDriver.Run(0.1f);
			// Escape closes the open window, but a second Escape within the half-second after it
			// does nothing.
			Assert.Equal((UI_STATE.MAIN, false), (menu.ui_state, menu.DatabaseWindow.isWindowShowed));
			EngineDriver.PressKey(KeyCode.Escape);
			EngineDriver.Run(0.1f);
			Assert.False(FreedomDialog.Instance.isWindowShowed);
			// During this tutorial, Escape on the main screen is ignored, even after the
			// half-second has passed.
			TutorialManager.Instance.activeTutorial = TutorialLevels.TUT_02_ARMORY_BASIC_PURCHASE_AND_BASIC_TARGET;
			EngineDriver.Run(0.5f);
			EngineDriver.PressKey(KeyCode.Escape);
			EngineDriver.Frame();
			Assert.False(FreedomDialog.Instance.isWindowShowed);
			TutorialManager.Instance.activeTutorial = TutorialLevels.TUT_NONE;
			// With no tutorial, Escape opens the exit question, and another Escape closes it
			// without quitting. Only Yes, reached here through OnBackPress, requests quit.
			EngineDriver.PressKey(KeyCode.Escape);
			EngineDriver.Frame();
			Assert.Equal(SystemMessageNames.confirm_exit, FreedomDialog.Instance.MessageName);
			EngineDriver.PressKey(KeyCode.Escape);
			EngineDriver.Frame();
			Assert.False(FreedomDialog.Instance.isWindowShowed);
			Assert.False(EngineDriver.QuitRequested);
			EngineDriver.Run(0.5f);
			menu.OnBackPress();
			FreedomDialog.Instance._OnYesBtn();
			Assert.True(EngineDriver.QuitRequested);
			Assert.Empty(EngineDriver.Errors);
		}

		/// <summary>Status bar: 0 database, 1 shop tab 0, 2 shop tab 1.</summary>
		[Theory]
		[InlineData(0, false, 0)]
		[InlineData(1, true, 0)]
		[InlineData(2, true, 1)]
		public void StatusBarOpensItsWindowAndTab(int index, bool shop, int tab)
		{
			FreedomMenu menu = Menu();
			// The targets window is opened first to check that a status-bar entry closes it.
			// OnBackMain then leaves the opened window inactive after 0.4 s.
			menu.OnTarget();
			menu.OnStatusBar(index);
			FreedomTabWindow open = shop ? menu.ShopWindow : menu.DatabaseWindow;
			Assert.Equal((true, tab, false, false), (open.isWindowShowed, open.CurrentTab, (shop ? menu.DatabaseWindow : menu.ShopWindow).isWindowShowed, menu.TargetsWindow.isWindowShowed));
			menu.OnBackMain();
			EngineDriver.Run(0.4f);
			Assert.False(open.gameObject.activeSelf);
		}

		[Fact]
		public void NewsWindowFetchesNewsThroughTheIOService()
		{
			FreedomMenu menu = Menu();
			var row = new DatabaseObject();
			row.Set("id", 7);
			row.Set("description", "Double gears");
			// A news row that started a day ago is expected as the only item after one fetch, with
			// the window shown within 0.1 s.
			row.Set("startTime", System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"));
			PlayerIOServer.Table("NewsDB")["n7"] = row;
			menu.OnSideMenu_News();
			EngineDriver.Run(0.1f);
			Assert.Equal("Double gears", Assert.Single(OnlineNewsManager.Instance.News).description);
			Assert.True(menu.SideMenu_NewsWindow.isWindowShowed);
			Assert.Empty(EngineDriver.Errors);
		}

		[Fact]
		public void NewsFetchConnectsAgainOnceTheServerAnswersAfterAFailedConnect()
		{
			// The server starts unreachable, so the first fetch sets LastError. The 0.5 s after
			// OnBackMain clears the back lockout, and once the server is online the next open
			// connects again and gets the row.
			FreedomMenu menu = Menu(null, true);
			var row = new DatabaseObject();
			row.Set("description", "Double gears");
			row.Set("startTime", System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"));
			PlayerIOServer.Table("NewsDB")["n7"] = row;
			menu.OnSideMenu_News();
			EngineDriver.Run(0.1f);
			Assert.Equal("Player.IO server unreachable", OnlineNewsManager.Instance.LastError);
			menu.OnBackMain();
			EngineDriver.Run(0.5f);
			PlayerIOServer.Online = true;
			menu.OnSideMenu_News();
			EngineDriver.Run(0.1f);
			Assert.Equal("Double gears", Assert.Single(OnlineNewsManager.Instance.News).description);
		}

		/// <summary>The hint shows 3 s after the load only with nothing else going on.</summary>
		[Theory]
		[InlineData("", true)]
		[InlineData("level6", false)]
		[InlineData("tutorial", false)]
		[InlineData("dailyReward", false)]
		[InlineData("window", false)]
		public void EncouragementHintConditions(string blocker, bool shown)
		{
			FreedomMenu menu = Menu();
			if (blocker == "level6") P.Player.PlayerLevel.Level = 6;
			if (blocker == "tutorial") TutorialManager.Instance.activeTutorial = TutorialLevels.TUT_02_ARMORY_BASIC_PURCHASE_AND_BASIC_TARGET;
			if (blocker == "dailyReward") menu.ui_dailyReward.iwWaitClaim = true;
			if (blocker == "window") menu.OnShop(0);
			// Added to Menu's 1.5 s, this reaches past the hint's 3 s mark. Each blocker row sets
			// one condition that must keep the hint hidden: level 6, an active tutorial, a daily
			// reward waiting to be claimed, or an open shop.
			EngineDriver.Run(1.6f);
			Assert.Equal(shown, CharacterDialog.instance.isWindowShowed);
			if (!shown) return;
			Assert.Equal("Keep running, agent! Every pursuit makes you stronger.", CharacterDialog.instance.txtDialog.text);
			GalnorioEvent.TapToContinue();
			Assert.False(CharacterDialog.instance.isWindowShowed);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void SideMenuShowsEventEntryOnlyWithEventMissionsAndHideDeactivatesAll(bool withEvent)
		{
			// The server's event mission running today arrives by itself: the game connects as it starts.
			string seed = System.IO.Path.GetTempFileName();
			// The seeded event runs from yesterday to the end of tomorrow, so it is current
			// whenever the test runs. The file is read only during the host start and is deleted
			// right after.
			System.IO.File.WriteAllText(seed, "{\"EventMissionSchedule\": {\"e1\": {\"index\": 1, \"startTime\": \"" + System.DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd")
				+ " 00:00:00\", \"endTime\": \"" + System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd") + " 23:59:59\", \"title\": \"Event\"}}}");
			Menu(withEvent ? seed : null);
			System.IO.File.Delete(seed);
			var side = Object.FindObjectOfType<Left_SideMenu_Animator>();
			// Alpha1 shows the side menu and Alpha2 hides it. When shown, ranking stays hidden,
			// the event entry appears only with the seeded event, and news sits at y_offset.
			EngineDriver.PressKey(KeyCode.Alpha1);
			EngineDriver.Run(0.7f);
			Assert.Equal((true, true, withEvent, false), (side.menu_settings.gameObject.activeSelf, side.menu_news.gameObject.activeSelf, side.menu_event.gameObject.activeSelf, side.menu_ranking.gameObject.activeSelf));
			Assert.Equal(new Vector2(0f, side.y_offset), side.menu_news.anchoredPosition);
			EngineDriver.PressKey(KeyCode.Alpha2);
			EngineDriver.Run(0.6f);
			Assert.False(side.menu_settings.gameObject.activeSelf || side.menu_news.gameObject.activeSelf || side.menu_event.gameObject.activeSelf);
		}

		[Theory]
		[InlineData(1, "LV3")]
		[InlineData(3, "LV8")]
		[InlineData(47, "LV48")]
		[InlineData(48, "LV0")]
		public void LockedPriorityTextNamesTheNextPriorityLevel(int level, string value)
		{
			FreedomMenu menu = Menu();
			// The rows map a player level to the text's next priority level: 1 gives LV3, 3 gives
			// LV8, 47 gives LV48, and 48 gives LV0.
			P.Player.PlayerLevel.Level = level;
			// OnBackMain and 0.4 s close whatever opened at start before the targets window is
			// opened.
			menu.OnBackMain();
			EngineDriver.Run(0.4f);
			menu.OnTarget();
			Assert.Equal("Priority targets unlock at " + value + ".", menu.TargetsWindow.GetComponentInChildren<TutText_SideTargetPriority>().txtClassifier.text);
		}
	}
}
