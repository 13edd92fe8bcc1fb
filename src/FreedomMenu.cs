/*
 * Drives the main menu: it tracks the open layer in ui_state, opens the shop, database, target and
 * side windows from buttons or global events, and routes the back key to an open dialog or to
 * OnBackPress. Opening a window hides the main menu and sets ui_state to POP_WINDOW, TECH_BOOST or
 * GAME_MODE; OnBackMain closes the pop windows and returns to MAIN. Starting a run goes through
 * onGameModeWindow, which checks battery, tutorial step and unlocked features before the game mode
 * window, the tech boost window or GoToGame. Two flags, isCanBackPressed and isCanLaunchGame, gate
 * repeated back presses and launches.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FreedomMenu : MonoBehaviour
{
	/// <summary>
	/// Which layer the back key should close; OnBackPress switches on this value.
	/// </summary>
	public UI_STATE ui_state;
	/// <summary>
	/// Saved by OnTechBoost before switching to TECH_BOOST, and reset together with ui_state in
	/// OnEnable and OnBackMain.
	/// </summary>
	public UI_STATE last_ui_state;

	public FreedomBaseFader freedomFader;
	public Animator_FreedomMenu_MainMenu menuAnimator;
	public FreedomTabWindow ShopWindow;
	public FreedomTabWindow DatabaseWindow;
	public FreedomTabWindow SideMenu_NewsWindow;
	public Archer_LeaderBoard SideMenu_RankingWindow;
	public StrikeTabWindow TargetsWindow;
	public DScroller GameModeWindow;
	public DScroller SideMenu_SettingsMenu;
	public DScroller SideMenu_Progression;
	public DScroller SideMenu_Event;
	public DScroller TechBoostMenu;
	public FreedomTalrimexLauncher mTalrimexLauncher;
	public TechDroneController TempDroneControl;
	public TechBoostController TempBoostControl;
	public UI_Notification_Controller uiNotifController;
	public DailyRewardU_Controller ui_dailyReward;
	/// <summary>
	/// Guards OnBackPress. It is cleared in Start, for 0.5 s after each back press, by GoToGame and
	/// by the disable event, and set again by WaitStart, SetCanBackPress, GoToShop_Hide or the
	/// enable event.
	/// </summary>
	public bool isCanBackPressed;
	/// <summary>
	/// Guards GoToGame so a run launches only once. It stays false until WaitStart runs, is cleared
	/// by GoToGame and is set back by GoToShop_Hide.
	/// </summary>
	public bool isCanLaunchGame;

	private void Start()
	{
		// Back stays blocked until WaitStart finishes its one-second delay.
		isCanBackPressed = false;
		StartCoroutine(WaitStart());
	}

	IEnumerator WaitStart()
	{
		yield return new WaitForSeconds(1f);
		isCanBackPressed = true;
		isCanLaunchGame = true;
		// The menu appears after 1 s and the targets window 0.3 s later; ui_state is not changed
		// here, so it stays MAIN from OnEnable.
		ShowMainMenu();
		yield return new WaitForSeconds(0.3f);
		TargetsWindow.ShowWindow();
	}

	private void OnEnable()
	{
		// Unity runs OnEnable before Start, so the state is MAIN before WaitStart opens anything.
		ui_state = UI_STATE.MAIN;
		last_ui_state = ui_state;

		// Each static subscription here is removed one for one in OnDisable, so a disabled menu
		// receives none of these events.
		GalnorioEvent.OnStatPlayerPressedE += HandleOnStatPlayerPressedE;
		GalnorioEvent.OnStatBatteryPressedE += HandleOnStatBatteryPressedE;
		GalnorioEvent.OnStatMineralPressedE += HandleOnStatMineralPressedE;
		GalnorioEvent.OnRedirectToEventE += OnSideMenu_EventMission;
		GalnorioEvent.OnDisableHardBackPressedFreedomMenuE += HandleOnDisableHardBackPressedFreedomMenuE;
		GalnorioEvent.OnEnableHardBackPressedFreedomMenuE += HandleOnEnableHardBackPressedFreedomMenuE;
	}

	private void OnDisable()
	{
		GalnorioEvent.OnStatPlayerPressedE -= HandleOnStatPlayerPressedE;
		GalnorioEvent.OnStatBatteryPressedE -= HandleOnStatBatteryPressedE;
		GalnorioEvent.OnStatMineralPressedE -= HandleOnStatMineralPressedE;
		GalnorioEvent.OnRedirectToEventE -= OnSideMenu_EventMission;
		GalnorioEvent.OnDisableHardBackPressedFreedomMenuE -= HandleOnDisableHardBackPressedFreedomMenuE;
		GalnorioEvent.OnEnableHardBackPressedFreedomMenuE -= HandleOnEnableHardBackPressedFreedomMenuE;
	}

	private void HandleOnEnableHardBackPressedFreedomMenuE()
	{
		isCanBackPressed = true;
	}

	private void HandleOnDisableHardBackPressedFreedomMenuE()
	{
		isCanBackPressed = false;
	}

	private void OnLevelWasLoaded(int level)
	{
		// A DOTween sequence holding only a callback acts as a timer: three seconds after a scene
		// load the encouragement check runs.
		Sequence mySequence = DOTween.Sequence();
		mySequence.InsertCallback(3f, CheckSpikeEncouragement);
	}

	void CheckSpikeEncouragement()
	{
		// Encouragement shows only with no tutorial running, player level below 6, neither dialog
		// open, no scene loading, no daily reward waiting to be claimed, the menu on MAIN and no
		// starting news.
		bool canShowEncouragement = (TutorialManager.Instance.activeTutorial == TutorialLevels.TUT_NONE &&
		          PlayerProgress.Instance.Player.PlayerLevel.Level < 6 && 
		          !FreedomShopDialog.Instance.isWindowShowed &&
		          !FreedomDialog.Instance.isWindowShowed &&
		          !SceneManager.Instance.isLoadingScene &&
		          !ui_dailyReward.iwWaitClaim &&
		          ui_state == UI_STATE.MAIN &&
		          !StartingNews_Controller.Instance.isHaveNews);
		DebugLog("IsSpikeEncouragement " + canShowEncouragement);
		if (canShowEncouragement)
		{
			ShowSpikeEncouragement();
		}
	}

	void ShowSpikeEncouragement()
	{
		string msg = GameDatabase.Instance.tutorialMessages[TutorialMessageNames.TUT_ENCOURAGE_00.ToString()];
		CharacterDialog.instance.DoDialog(msg, DialogCharacters.Spike, DialogPost.BOT_LEFT);
		// The dialog closes on a tap or after 5 s, whichever comes first; both paths unsubscribe
		// the tap handler so it is not left attached.
		GalnorioEvent.OnTapToContinueE += OnTappedAtSpikeEncouragement;
		Sequence mySequence = DOTween.Sequence();
		// The id lets OnTappedAtSpikeEncouragement kill this timer, so the timed hide does not run
		// again after a tap.
		mySequence.SetId("SpikeEncouragement");
		mySequence.InsertCallback(5f, delegate
		{
			CharacterDialog.instance.HideWindow();
			GalnorioEvent.OnTapToContinueE -= OnTappedAtSpikeEncouragement;
		});
	}

	void OnTappedAtSpikeEncouragement()
	{
		DOTween.Kill("SpikeEncouragement");
		CharacterDialog.instance.HideWindow();
		GalnorioEvent.OnTapToContinueE -= OnTappedAtSpikeEncouragement;
	}

	private void Update()
	{
		// Unity reports the Android back button as Escape. Open dialogs get the press first; the
		// menu's own back logic runs only when none is showing, and never during a tutorial.
		if ((Input.GetKeyDown(KeyCode.Escape)) && TutorialManager.Instance.activeTutorial == TutorialLevels.TUT_NONE)
		{
			if (FreedomDialog.Instance.isWindowShowed)
			{
				FreedomDialog.Instance._OnHardBackButton();
			}
			else if (FreedomShopDialog.Instance.isWindowShowed)
			{
				FreedomShopDialog.Instance._OnCloseBtn();
			}
			else
			{
				OnBackPress();
			}
		}
	}

	public void OnBackPress()
	{
		DebugLog("OnBackPress " + isCanBackPressed);
		if (isCanBackPressed)
		{
			// Back is locked now and re-enabled 0.5 s later by SetCanBackPress, so repeated
			// presses handle one layer at a time.
			isCanBackPressed = false;
			switch (ui_state)
			{
			case UI_STATE.MAIN:
				InitDialog_ExitGame();
				break;
			case UI_STATE.POP_WINDOW:
				OnBackMain();
				break;
			case UI_STATE.TECH_BOOST:
				// OnTechBoost and onGameModeWindow toggle on isWindowShowed, so calling them with
				// the window open closes it before OnBackMain restores the menu.
				OnTechBoost();
				OnBackMain();
				break;
			case UI_STATE.GAME_MODE:
				onGameModeWindow();
				OnBackMain();
				break;
			default:
				break;
			}
			Sequence mySequence = DOTween.Sequence();
			mySequence.InsertCallback(0.5f, SetCanBackPress);
		}
	}

	void SetCanBackPress()
	{
		isCanBackPressed = true;
	}

	void InitDialog_ExitGame()
	{
		// Both handlers are added each time the dialog opens; OnExitDialog_Hide removes them when
		// it closes, so reopening does not stack subscriptions.
		FreedomDialog.Instance.SetDialog(FreedomDialogType.YES_NO_DIALOG, SystemMessageNames.confirm_exit);
		FreedomDialog.OnDialogYesE += OnExitDialog_Yes;
		FreedomDialog.OnHideDialogWindowE += OnExitDialog_Hide;
	}

	private void OnExitDialog_Hide()
	{
		FreedomDialog.OnDialogYesE -= OnExitDialog_Yes;
		FreedomDialog.OnHideDialogWindowE -= OnExitDialog_Hide;
	}

	private void OnExitDialog_Yes()
	{
		Application.Quit();
	}

	void HideMainMenu()
	{
		// The fader is shown whenever the menu is hidden and hidden again in ShowMainMenu.
		freedomFader.ShowFader();
		menuAnimator.HideMainMenu();
		TargetsWindow.HideWindow();
	}

	void ShowMainMenu()
	{
		// Notification badges are refreshed every time the menu comes back.
		uiNotifController.CheckAllNotif();
		freedomFader.HideFader();
		menuAnimator.ShowMainMenu();
	}

	public void OnBackMain()
	{
		GalnorioAudio.OnWindowClose();
		DebugLog("OnBackMain");
		ShowMainMenu();
		// Each window is hidden only if it is showing: the tab windows and the leaderboard through
		// HideWindow(0, 0.3f), the scroller windows through HideAndDisable.
		if (ShopWindow.isWindowShowed)
		{
			ShopWindow.HideWindow(0, 0.3f);
		}
		if (DatabaseWindow.isWindowShowed)
		{
			DatabaseWindow.HideWindow(0, 0.3f);
		}
		if (TargetsWindow.isWindowShowed)
		{
			TargetsWindow.HideWindow();
		}
		if (SideMenu_NewsWindow.isWindowShowed)
		{
			SideMenu_NewsWindow.HideWindow(0, 0.3f);
		}
		if (SideMenu_RankingWindow.isWindowShowed)
		{
			SideMenu_RankingWindow.HideWindow(0, 0.3f);
		}
		if (SideMenu_SettingsMenu.isWindowShowed)
		{
			SideMenu_SettingsMenu.HideAndDisable();
		}
		if (SideMenu_Event.isWindowShowed)
		{
			SideMenu_Event.HideAndDisable();
		}
		if (SideMenu_Progression.isWindowShowed)
		{
			SideMenu_Progression.HideAndDisable();
		}
		ui_state = UI_STATE.MAIN;
		last_ui_state = ui_state;
	}

	public void onGameModeWindow()
	{
		// With no battery no run can start; the player instead gets a yes/no dialog that can lead
		// to the shop.
		if (PlayerProgress.Instance.Battery.TotalBattery > 0)
		{
			PlayerEventsManager.OnUIButtonClicked(UIButtonState.START_GAME);
			DebugLog("onGameModeWindow Start");
			HideMainMenu();
			GalnorioAudio.OnButtonClick();

			// The priority flag is cleared on every start and set again only through SetGameMode.
			PlayerProgress.Instance.isPriorityRun = false;

			// Tutorial steps take precedence: step 06 forces the tech boost window and step 01
			// launches straight away.
			if (TutorialManager.Instance.activeTutorial == TutorialLevels.TUT_06_TECH_BOOST)
			{
				GalnorioEvent.TutorialButtonPressed(GameParameters.ButtonsForTutorial.Tut06_StartButton);
				OnTechBoost();
				return;
			}

			if (TutorialManager.Instance.activeTutorial == TutorialLevels.TUT_01_LEVEL_AND_CURRENCY_AND_BATTERY)
			{
				GoToGame();
				return;
			}

			// UnlockedFeatureAccess is indexed by the int value of the feature enum.
			bool priorityFeature = PlayerProgress.Instance.Game.UnlockedFeatureAccess[(int)GameParameters.GameFeatures.PRIORITY_RUN];
			// With an active priority mission and the feature unlocked, the button toggles the
			// game mode window; otherwise it opens tech boost when unlocked, or launches directly.
			if (PlayerProgress.Instance.Missions.IsPriorityActive && priorityFeature)
			{
				if (GameModeWindow.isWindowShowed)
				{
					GameModeWindow.HideAndDisable();
					ui_state = UI_STATE.MAIN;
				}
				else
				{
					GameModeWindow.gameObject.SetActive(true);
					GameModeWindow.ShowWindow();
					ui_state = UI_STATE.GAME_MODE;
				}
			}
			else
			{
				bool isTechBoostUnlocked = PlayerProgress.Instance.Game.UnlockedFeatureAccess[(int)GameParameters.GameFeatures.TECH_BOOST];
				if (isTechBoostUnlocked)
				{
					OnTechBoost();
				}
				else
				{
					GoToGame();
				}
			}
		}
		else
		{
			TADebug.LogWarning(DebugFeature.SYSTEM, "NOT ENOUGH BATTERY");
			InitDialog_GoToShop();
		}
	}

	public void SetGameMode(bool isPriority)
	{
		DebugLog("SetGameMode " + isPriority);
		// Calls made while the game mode window is animating are ignored.
		if (!GameModeWindow.isAnimating)
		{
			PlayerProgress.Instance.isPriorityRun = isPriority;
			GameModeWindow.HideAndDisable();
			// If tech boost is locked, OnTechBoost already calls GoToGame; the tutorial 03 call
			// below then does nothing, because the first GoToGame leaves isCanLaunchGame false.
			OnTechBoost();
			if (PlayerProgress.Instance.Game.TutorialLevel == TutorialLevels.TUT_03_PREMIUM_ARMOR_AND_FUSION_AND_PRIORITY)
			{
				GoToGame();
			}
		}
	}

	public void OnTechBoost()
	{
		DebugLog("OnTechBoost");
		if (GameModeWindow.isWindowShowed)
		{
			GameModeWindow.HideAndDisable();
		}
		// A locked tech boost skips the window and launches at once.
		if (!PlayerProgress.Instance.Game.UnlockedFeatureAccess[(int)GameParameters.GameFeatures.TECH_BOOST])
		{
			GoToGame();
			return;
		}
		// Toggles: an open tech boost window closes and returns to MAIN; a closed one opens after
		// saving the previous state.
		if ((TechBoostMenu.isWindowShowed))
		{
			ui_state = UI_STATE.MAIN;
			GalnorioEvent.CloseTechBoost();
			TechBoostMenu.HideAndDisable();
		}
		else
		{
			last_ui_state = ui_state;
			ui_state = UI_STATE.TECH_BOOST;
			GalnorioAudio.OnWindowOpen();
			TechBoostMenu.gameObject.SetActive(true);
			TechBoostMenu.ShowWindow();
			// The drone list is refreshed each time the window opens.
			TempDroneControl.RefreshList();
		}
	}

	public void GoToGame()
	{
		// Only the first call while isCanLaunchGame is true does anything; back is also locked
		// from then on.
		if (isCanLaunchGame)
		{
			isCanLaunchGame = false;
			isCanBackPressed = false;
			DebugLog("GoToGame Launch!");
			GalnorioAudio.OnButtonClick();
			GalnorioAudio.OnStartPursuit();
			// The selected drone and all consumables are spent before the launcher starts the
			// scene change.
			TempDroneControl.UseSelectedDrone();
			ConsumableManager.Instance.ConsumeAllItems();
			if (TechBoostMenu.isWindowShowed)
			{
				GalnorioEvent.CloseTechBoost();
				TechBoostMenu.HideAndDisable();
			}
			freedomFader.HideFader();
			menuAnimator.HideAllUI();
			mTalrimexLauncher.LaunchTalrimex();
			ui_state = UI_STATE.MAIN;
		}
	}

	void InitDialog_GoToShop()
	{
		// Uses the same pattern as the exit dialog: subscribe on open, unsubscribe in the hide
		// handler.
		FreedomDialog.Instance.SetDialog(FreedomDialogType.YES_NO_DIALOG, SystemMessageNames.confirm_no_battery);
		FreedomDialog.OnDialogYesE += GoToShop_Yes;
		FreedomDialog.OnHideDialogWindowE += GoToShop_Hide;
	}

	void GoToShop_Yes()
	{
		RedirectToShop();
	}

	void GoToShop_Hide()
	{
		// Runs whenever the dialog closes, including after Yes, and restores both the launch and
		// the back flags.
		isCanLaunchGame = true;
		isCanBackPressed = true;
		FreedomDialog.OnDialogYesE -= GoToShop_Yes;
		FreedomDialog.OnHideDialogWindowE -= GoToShop_Hide;
	}

	void RedirectToShop()
	{
		// Opens the shop on tab 0.
		OnShop(0);
	}

	public void OnTarget()
	{
		GalnorioAudio.OnButtonClick();
		DebugLog("OnTarget");
		HideMainMenu();
		if (!TargetsWindow.isWindowShowed)
		{
			TargetsWindow.gameObject.SetActive(true);
			TargetsWindow.ShowWindow();
			ui_state = UI_STATE.POP_WINDOW;
			last_ui_state = ui_state;
		}
	}

	public void OnArmory()
	{
		PlayerEventsManager.OnUIButtonClicked(UIButtonState.ARMORY);
		DebugLog("OnArmory");
		HideMainMenu();
		GalnorioAudio.OnButtonClick();
		// The armory is a separate scene, so ui_state is not changed here.
		SceneManager.Instance.GoToScene(TargetScenes.FreedomArmory);
	}

	public void OnShop(int targetTab = 0)
	{
		DebugLog("OnShop");
		HideMainMenu();
		// The tech boost window is closed first, so the shop and tech boost never show together.
		if (TechBoostMenu.isWindowShowed)
		{
			GalnorioEvent.CloseTechBoost();
			TechBoostMenu.HideAndDisable();
		}
		GalnorioAudio.OnButtonClick();
		ShopWindow.gameObject.SetActive(true);
		ShopWindow.ShowWindow(0, 0.3f);
		// POP_WINDOW makes the back key run OnBackMain, which hides the shop.
		ui_state = UI_STATE.POP_WINDOW;
		// targetTab is applied after the window is shown; RedirectToShop passes 0.
		ShopWindow.UpdateView(targetTab);
	}

	public void OnDatabase(int targetTab = 0)
	{
		PlayerEventsManager.OnUIButtonClicked(UIButtonState.DATABASE);
		DebugLog("OnDatabase");
		HideMainMenu();
		GalnorioAudio.OnButtonClick();
		DatabaseWindow.gameObject.SetActive(true);
		DatabaseWindow.ShowWindow(0, 0.3f);
		ui_state = UI_STATE.POP_WINDOW;
		DatabaseWindow.UpdateView(targetTab);
	}

	public void OnSideMenu_Rankings()
	{
		DebugLog("OnSideMenu_Rankings");
		PlayerEventsManager.OnUIButtonClicked(UIButtonState.LEADERBOARD);
		HideMainMenu();
		GalnorioAudio.OnButtonClick();
		SideMenu_RankingWindow.gameObject.SetActive(true);
		SideMenu_RankingWindow.ShowWindow(0, 0.3f);
		ui_state = UI_STATE.POP_WINDOW;
	}

	public void OnSideMenu_Settings()
	{
		DebugLog("OnSideMenu_Settings");
		PlayerEventsManager.OnUIButtonClicked(UIButtonState.SETTINGS);
		HideMainMenu();
		GalnorioAudio.OnButtonClick();
		SideMenu_SettingsMenu.gameObject.SetActive(true);
		SideMenu_SettingsMenu.ShowWindow();
		ui_state = UI_STATE.POP_WINDOW;
	}

	public void OnSideMenu_News()
	{
		DebugLog("OnSideMenu_News");
		PlayerEventsManager.OnUIButtonClicked(UIButtonState.NEWS);
		HideMainMenu();
		GalnorioAudio.OnButtonClick();
		SideMenu_NewsWindow.gameObject.SetActive(true);
		SideMenu_NewsWindow.ShowWindow(0, 0.3f);
		// A failed news fetch is only logged; the window still opens and the state is still set.
		try
		{
			OnlineNewsManager.Instance.FetchRecentNews();
		}
		catch (Exception e)
		{
			TADebug.LogWarning(DebugFeature.GAMEPLAY, "Fetch News Fail " + e);
		}
		ui_state = UI_STATE.POP_WINDOW;
	}

	/// <summary>
	/// Also called through GalnorioEvent.OnRedirectToEventE, so other code can open the event
	/// window.
	/// </summary>
	public void OnSideMenu_EventMission()
	{
		DebugLog("OnSideMenu_EventMission");
		PlayerEventsManager.OnUIButtonClicked(UIButtonState.TARGET_EVENT);
		HideMainMenu();
		GalnorioAudio.OnButtonClick();
		ui_state = UI_STATE.POP_WINDOW;
		SideMenu_Event.gameObject.SetActive(true);
		SideMenu_Event.ShowWindow();
	}

	public void OnSideMenu_Progression()
	{
		DebugLog("OnSideMenu_Progression");
		PlayerEventsManager.OnUIButtonClicked(UIButtonState.PROGRESSION_MAP);
		HideMainMenu();
		GalnorioAudio.OnButtonClick();
		ui_state = UI_STATE.POP_WINDOW;
		SideMenu_Progression.gameObject.SetActive(true);
		SideMenu_Progression.ShowWindow();
	}

	/// <summary>
	/// The message is discarded, so DebugLog calls have no effect.
	/// </summary>
	void DebugLog(string msg)
	{
	}

	/// <summary>
	/// The three status bar events map to indexes 0 (player), 1 (battery) and 2 (mineral).
	/// </summary>
	void HandleOnStatPlayerPressedE()
	{
		OnStatusBar(0);
	}

	void HandleOnStatBatteryPressedE()
	{
		OnStatusBar(1);
	}

	void HandleOnStatMineralPressedE()
	{
		OnStatusBar(2);
	}

	public void OnStatusBar(int index)
	{
		// Records which status item was tapped; any other index records nothing.
		switch (index)
		{
		case 0:
			PlayerEventsManager.OnUIButtonClicked(UIButtonState.STATUS_PLAYER);
			break;
		case 1:
			PlayerEventsManager.OnUIButtonClicked(UIButtonState.STATUS_BATTERY);
			break;
		case 2:
			PlayerEventsManager.OnUIButtonClicked(UIButtonState.STATUS_MINERAL);
			break;
		default:
			break;
		}
		// The tech boost and game mode windows close before the menu hides, whatever the index.
		if (TechBoostMenu.isWindowShowed)
		{
			GalnorioEvent.CloseTechBoost();
			TechBoostMenu.HideAndDisable();
		}
		if (GameModeWindow.isWindowShowed)
		{
			GameModeWindow.HideAndDisable();
		}
		HideMainMenu();
		switch (index)
		{
		// Player opens the database on tab 0, battery opens the shop on tab 0, and mineral opens
		// the shop on tab 1; the other open windows are hidden first.
		case 0:
			if (ShopWindow.isWindowShowed)
			{
				ShopWindow.HideWindow(0, 0.3f);
			}
			if (TargetsWindow.isWindowShowed)
			{
				TargetsWindow.HideWindow();
			}
			if (SideMenu_NewsWindow.isWindowShowed)
			{
				SideMenu_NewsWindow.HideWindow(0, 0.3f);
			}
			if (SideMenu_RankingWindow.isWindowShowed)
			{
				SideMenu_RankingWindow.HideWindow(0, 0.3f);
			}
			if (SideMenu_SettingsMenu.isWindowShowed)
			{
				GalnorioAudio.OnWindowClose();
				SideMenu_SettingsMenu.HideAndDisable();
			}
			if (!DatabaseWindow.isWindowShowed)
			{
				GalnorioAudio.OnWindowOpen();
				DatabaseWindow.gameObject.SetActive(true);
				DatabaseWindow.ShowWindow(0, 0.3f);
				ui_state = UI_STATE.POP_WINDOW;
			}
			DatabaseWindow.UpdateView(0);
			break;
		case 1:
			if (DatabaseWindow.isWindowShowed)
			{
				DatabaseWindow.HideWindow(0, 0.3f);
			}
			if (TargetsWindow.isWindowShowed)
			{
				TargetsWindow.HideWindow();
			}
			if (SideMenu_NewsWindow.isWindowShowed)
			{
				SideMenu_NewsWindow.HideWindow(0, 0.3f);
			}
			if (SideMenu_RankingWindow.isWindowShowed)
			{
				SideMenu_RankingWindow.HideWindow(0, 0.3f);
			}
			if (SideMenu_SettingsMenu.isWindowShowed)
			{
				GalnorioAudio.OnWindowClose();
				SideMenu_SettingsMenu.HideAndDisable();
			}
			if (!ShopWindow.isWindowShowed)
			{
				GalnorioAudio.OnWindowOpen();
				ShopWindow.gameObject.SetActive(true);
				ShopWindow.ShowWindow(0, 0.3f);
				ui_state = UI_STATE.POP_WINDOW;
			}
			ShopWindow.UpdateView(0);
			break;
		case 2:
			if (DatabaseWindow.isWindowShowed)
			{
				DatabaseWindow.HideWindow(0, 0.3f);
			}
			if (TargetsWindow.isWindowShowed)
			{
				TargetsWindow.HideWindow();
			}
			if (SideMenu_NewsWindow.isWindowShowed)
			{
				SideMenu_NewsWindow.HideWindow(0, 0.3f);
			}
			if (SideMenu_RankingWindow.isWindowShowed)
			{
				SideMenu_RankingWindow.HideWindow(0, 0.3f);
			}
			if (SideMenu_SettingsMenu.isWindowShowed)
			{
				GalnorioAudio.OnWindowClose();
				SideMenu_SettingsMenu.HideAndDisable();
			}
			// An already open shop is not reopened, only its view updated, so tapping battery and
			// then mineral just moves the shop from tab 0 to tab 1.
			if (!ShopWindow.isWindowShowed)
			{
				GalnorioAudio.OnWindowOpen();
				ShopWindow.gameObject.SetActive(true);
				ShopWindow.ShowWindow(0, 0.3f);
				ui_state = UI_STATE.POP_WINDOW;
			}
			ShopWindow.UpdateView(1);
			break;
		default:
			break;
		}
	}
}
