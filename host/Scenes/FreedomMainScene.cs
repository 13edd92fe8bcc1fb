/*
 * Builds the main menu scene: the launcher, the menu and its windows, the side menu, the dialogs
 * and the menu's managers. Every window the scene starts without is hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// The main menu: FreedomMenu with its windows, the launcher, the side menu, the dialogs and the
	/// menu's managers (news, missions, starting news).
	/// </summary>
	public static class FreedomMainScene
	{
		public static void Build()
		{
			var launcher = SceneKit.Add<FreedomTalrimexLauncher>("TalrimexLauncher");
			SceneKit.Fill(launcher);
			launcher.TalrimexBatteryUsedParticleDock.SetActive(false);

			var menu = SceneKit.Add<FreedomMenu>("FreedomMenu");
			// Set before Fill so the menu points at the launcher built above instead of getting a
			// new one.
			menu.mTalrimexLauncher = launcher;
			SceneKit.Fill(menu);
			foreach (var w in new FreedomTabWindow[] { menu.ShopWindow, menu.DatabaseWindow, menu.SideMenu_NewsWindow, menu.SideMenu_RankingWindow, menu.TargetsWindow })
				w.Tabs = new List<GameObject> { SceneKit.Child("Tab0", w.transform), SceneKit.Child("Tab1", w.transform) };
			foreach (var w in new DScroller[] { menu.ShopWindow, menu.DatabaseWindow, menu.SideMenu_NewsWindow, menu.SideMenu_RankingWindow, menu.TargetsWindow,
				menu.GameModeWindow, menu.SideMenu_SettingsMenu, menu.SideMenu_Progression, menu.SideMenu_Event, menu.TechBoostMenu })
				w.gameObject.SetActive(false);
			// The drone list and boost choice live in the tech boost window.
			menu.TempDroneControl.transform.SetParent(menu.TechBoostMenu.transform);
			// Both controls were created under the menu by Fill; once moved under TechBoostMenu,
			// hiding that window hides them too.
			menu.TempBoostControl.transform.SetParent(menu.TechBoostMenu.transform);
			menu.TempDroneControl.Drones = new List<string> { "Magnet Drone", "Shield Drone" };
			var anim = menu.menuAnimator;
			// Three menu buttons and one status bar become the animator's lists, all children of
			// the animator.
			anim.MenuItems = new List<GameObject> { SceneKit.Child("BtnStart", anim.transform), SceneKit.Child("BtnArmory", anim.transform), SceneKit.Child("BtnTarget", anim.transform) };
			anim.OtherUI = new List<GameObject> { SceneKit.Child("StatusBar", anim.transform) };
			SceneKit.Fill(SceneKit.Add<TutText_SideTargetPriority>("TutText_SideTargetPriority", menu.TargetsWindow.transform));

			var side = SceneKit.Add<Left_SideMenu_Animator>("SideMenu");
			SceneKit.Fill(side);
			// originX matches the x of -150 that every entry below starts at.
			side.originX = -150f;
			side.y_offset = -80f;
			side.animTime = 0.3f;
			foreach (var entry in new[] { side.menu_settings, side.menu_news, side.menu_ranking, side.menu_event, side.menu_progression })
			{
				entry.anchoredPosition = new Vector2(-150f, 0f);
				entry.gameObject.SetActive(false);
			}

			SceneKit.Fill(SceneKit.Add<FreedomDialog>("FreedomDialog"));
			SceneKit.Fill(SceneKit.Add<FreedomShopDialog>("FreedomShopDialog"));
			SceneKit.Fill(SceneKit.Add<CharacterDialog>("CharacterDialog"));
			// These three get no Fill, so their serialized references stay unset.
			SceneKit.Add<StartingNews_Controller>("StartingNews");
			SceneKit.Add<OnlineNewsManager>("OnlineNewsManager");
			SceneKit.Add<ZXMissionManager>("ZXMissionManager");
		}
	}
}
