/*
 * Drives the FreedomArmory scene through its UI by scene-path lookups, then checks both what the
 * armory shows and what PlayerProgress stores after each action. Every test starts the scene
 * afresh with Load, presses buttons or calls handler methods directly, and steps simulated time
 * with EngineDriver.Run so timed fills and snaps can finish before the asserts. The expected
 * numbers come from the starting inventory given on the class: two frames, eight slots and 1000
 * gears.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Armory
{
	/// <summary>
	/// Through the FreedomArmory scene: details and equip, an added slot, core upgrades, fusion
	/// preview on the exp bar, inventory pages; then the rules they rest on. The new player owns Recruit
	/// Frame (slot 0, equipped, Lv 1) and Scout Frame (slot 1, Lv 3 40%), 8 slots, 1000 gears.
	/// </summary>
	public class ArmoryTests
	{
		/// <summary>
		/// Resolves a slash-separated scene path through EngineDriver.Find and returns the
		/// component of type T on that object; Text, Armory and Press all build on it.
		/// </summary>
		static T Get<T>(string path) where T : Component { return EngineDriver.Find(path).GetComponent<T>(); }
		static string Text(string path) { return Get<Text>(path).text; }
		static bool Active(string path) { return EngineDriver.Find(path).activeSelf; }
		static GalnorioArmoryController Armory { get { return Get<GalnorioArmoryController>("Armory"); } }
		/// <summary>
		/// Calls the button's onClick listeners directly, with no pointer event and no frame
		/// passing, so any effect that needs frames still needs a Run afterwards.
		/// </summary>
		static void Press(string path) { Get<Button>(path).onClick.Invoke(); }

		static void Load()
		{
			Host.Program.Start("FreedomArmory");
			// A tenth of a second lets the scene's start-up code run before the first lookup.
			EngineDriver.Run(0.1f);
		}

		[Fact]
		public void DetailsShowTheClickedSlotAndEquipIt()
		{
			Load();
			Assert.Equal("RECRUIT FRAME", Text("Armory/ArmoryDetails/ArmorName"));
			Press("Armory/ListParent/Child1");
			// Selecting Child1 in the default tab; the second of simulated time lets timed parts
			// such as the exp bar settle before they are read.
			EngineDriver.Run(1f);
			Assert.Equal(("SCOUT FRAME", "SPEEDSTER", "98", "11", "76", "x1.07"), (Text("Armory/ArmoryDetails/ArmorName"),
				Text("Armory/ArmoryDetails/TxtArmorCategory"), Text("Armory/ArmoryDetails/HealthPoint"), Text("Armory/ArmoryDetails/AttackPoint"),
				Text("Armory/ArmoryDetails/DashPoint"), Text("Armory/ArmoryDetails/ScorePoint")));
			// Lv 3 at 40% shows as the level label plus a slider value of 0.4, the fraction of the
			// way through the current level.
			Assert.Equal(("Lv 3", 0.4f), (Text("Armory/ArmoryDetails/mArcherExpBar/txtLevel"), Get<Slider>("Armory/ArmoryDetails/mArcherExpBar/mSlider").value));
			// In the default tab a slot press also equips: EquippedID moves from 0 to 1, and the
			// equipped mark moves from Child0 to Child1 with it.
			Assert.Equal(1, PlayerProgress.Instance.Inventory.EquippedID);
			Assert.True(Active("Armory/ListParent/Child1/EquippedMark"));
			Assert.False(Active("Armory/ListParent/Child0/EquippedMark"));

			// Skill icon 0 of Scout Frame fills the detail text with the skill's title and
			// description joined by a newline.
			Get<GalnorioArmoryDetails>("Armory/ArmoryDetails").OnSkillIconPressed(0);
			Assert.Equal("Dash\nDash costs less energy.", Text("Armory/ArmoryDetails/TxtDetails"));
			Armory.OnTabCoreUpgrade();
			// The core-upgrade tab hides the armor details and turns Tab3 white; OnBackToMenu
			// reverses both and turns Tab1 white.
			Assert.Equal((true, false, Color.white), (Active("Armory/CoreUpgrades"), Active("Armory/ArmoryDetails"), Get<Image>("Armory/Tab3").color));
			Armory.OnBackToMenu();
			Assert.Equal((false, true, Color.white), (Active("Armory/CoreUpgrades"), Active("Armory/ArmoryDetails"), Get<Image>("Armory/Tab1").color));
			Assert.Empty(EngineDriver.Errors);
		}

		[Fact]
		public void ClickingTheEquippedOrAnEmptySlotKeepsTheMark()
		{
			Load();
			// Pressing the slot that is already equipped must leave its mark on.
			Press("Armory/ListParent/Child0");
			Assert.True(Active("Armory/ListParent/Child0/EquippedMark"));
			// Child5 is one of the six empty slots of the eight, so the press changes neither the
			// equipped ID nor the shown name.
			Press("Armory/ListParent/Child5");
			Assert.Equal((0, "RECRUIT FRAME"), (PlayerProgress.Instance.Inventory.EquippedID, Text("Armory/ArmoryDetails/ArmorName")));
			Assert.True(Active("Armory/ListParent/Child0/EquippedMark"));
			Assert.Empty(EngineDriver.Errors);
		}

		[Fact]
		public void YesOnTheAddSlotDialogAddsAChildAndWidensTheList()
		{
			Load();
			Armory.TempAddSlot();
			// Declining the first dialog must leave the list at its starting 8 children.
			Press("Dialog/NoButton");
			Assert.Equal(8, Armory.ChildList.Count);
			Armory.TempAddSlot();
			Assert.Equal("Add one more inventory slot?", Text("Dialog/txtMessage"));
			Press("Dialog/YesButton");
			// Yes raises the stored slot total and the child count from 8 to 9 together, and the
			// list's width becomes 1010 for nine children.
			Assert.Equal((9, 9, 1010f), (PlayerProgress.Instance.Inventory.TotalInventorySlot, Armory.ChildList.Count, Armory.ListParent.sizeDelta.x));
			// The new ninth child holds no armor, so its icon stays hidden.
			Assert.False(Active("Armory/ListParent/Child8/ArmorIcon"));
		}

		[Fact]
		public void CoreUpgradeSpendsGearsAndRaisesTheLevel()
		{
			Load();
			Armory.OnTabCoreUpgrade();
			// Core ability 3 at level 0 shows its name, the current description and 200, the price
			// of the next level.
			Get<GalnorioCoreChild>("Armory/CoreUpgrades/ListParent/coreAbility3").OnItemSelected();
			Assert.Equal(("Gear Magnet", "The gear magnet lasts 8 s.", "200"), (Text("Armory/CoreUpgrades/CurrentName"), Text("Armory/CoreUpgrades/CurrentDesc"), Text("Armory/CoreUpgrades/CurrentPrice")));
			Get<GalnorioCore>("Armory/CoreUpgrades").OnUpgradeItem();
			// The upgrade takes 200 of the 1000 gears, leaving 800, and raises UpgradeLevels[3]
			// from 0 to 1.
			Assert.Equal((800, 1), (PlayerProgress.Instance.Currencies.Gears, PlayerProgress.Instance.Player.UpgradeLevels[3]));
			// The panel moves on a level: the description now reads 10 s and the next price is
			// 350; the list entry's own level label follows.
			Assert.Equal(("Lv 1", "The gear magnet lasts 10 s.", "350"), (Text("Armory/CoreUpgrades/CurrentLevel"), Text("Armory/CoreUpgrades/CurrentDesc"), Text("Armory/CoreUpgrades/CurrentPrice")));
			Assert.Equal("Lv 1", Text("Armory/CoreUpgrades/ListParent/coreAbility3/txtCurrentLevel"));
		}

		/// <summary>
		/// Two refusals: 349 gears is one short of the 350 price at level 1, and level 5 shows MAX
		/// as the price and refuses even with 5000 gears.
		/// </summary>
		[Theory]
		[InlineData(349, 1, "350", "Not enough gears.")]
		[InlineData(5000, 5, "MAX", "This core is fully upgraded.")]
		public void CoreUpgradeRefusedShowsItsDialog(int gears, int level, string price, string message)
		{
			Load();
			// Progress is set after Load but before the tab opens, so the core panel reads these
			// values when it is shown.
			PlayerProgress.Instance.Currencies.Gears = gears;
			PlayerProgress.Instance.Player.UpgradeLevels[3] = level;
			Armory.OnTabCoreUpgrade();
			var core = Get<GalnorioCore>("Armory/CoreUpgrades");
			core.OnItemSelected(3);
			Assert.Equal(price, Text("Armory/CoreUpgrades/CurrentPrice"));
			core.OnUpgradeItem();
			// A refused upgrade leaves gears and level exactly as set and puts the reason in the
			// dialog message.
			Assert.Equal((gears, level, message), (PlayerProgress.Instance.Currencies.Gears, PlayerProgress.Instance.Player.UpgradeLevels[3], Text("Dialog/txtMessage")));
		}

		[Fact]
		public void UpgradeTabFusesSlotsIntoThePreviewOnTheExpBar()
		{
			Load();
			Armory.OnTabArmorUpgrade();
			// In the armor-upgrade tab slot presses fill fuse slots instead of equipping; Child0
			// is the equipped Recruit Frame and Child4 is empty, so only Child1 lands, in fuse
			// slot 0 with item index 1.
			Press("Armory/ListParent/Child0");
			Press("Armory/ListParent/Child4");
			Press("Armory/ListParent/Child1");
			var upgrader = Get<GalnorioArmorUpgrade>("Armory/ArmorUpgrade");
			Assert.Equal((true, false, 1), (upgrader.FuseSlots[0].isHaveItem, upgrader.FuseSlots[1].isHaveItem, upgrader.FuseSlots[0].CurrentItemIndex));
			Assert.True(Active("Armory/ListParent/Child1/SelectedMark"));
			// The bar's label needs time to fill before it reaches the 24% preview.
			EngineDriver.Run(1f);
			Assert.Equal("24%", Text("Armory/ArmorUpgrade/ExpBar/txtHandleExp"));
			// Pressing the fused slot again takes it out: the fuse slot empties, its selected mark
			// clears and the preview falls back to 0%.
			Press("Armory/ListParent/Child1");
			EngineDriver.Run(1f);
			Assert.Equal(("0%", false, false), (Text("Armory/ArmorUpgrade/ExpBar/txtHandleExp"), upgrader.FuseSlots[0].isHaveItem, Active("Armory/ListParent/Child1/SelectedMark")));
			// Fuse selection must not have changed the equipped frame.
			Assert.Equal(0, PlayerProgress.Instance.Inventory.EquippedID);
		}

		/// <summary>Scout Frame (340) with 0.6 + 0.2 fused runs past 400 and back.</summary>
		[Fact]
		public void ExpBarCrossesALevelBothWays()
		{
			Load();
			// Puts a third armor in the inventory, shown as Child2, so two items can be fused.
			PlayerProgress.Instance.Inventory.AddInventory(2, false, 1, 0f);
			// Equipping Scout Frame first makes the bar start from its Lv 3 40%, which
			// CurrentPercentage holds as 340.
			Press("Armory/ListParent/Child1");
			Armory.OnTabArmorUpgrade();
			Press("Armory/ListParent/Child2");
			Press("Armory/ListParent/Child0");
			EngineDriver.Run(2f);
			var bar = Get<GalnorioExbBar>("Armory/ArmorUpgrade/ExpBar");
			// CurrentPercentage is level times 100 plus percent: a value such as 420 gives level 4
			// by integer division, and the label shows only the remainder, 20%.
			Assert.Equal(4, bar.CurrentPercentage / 100);
			Assert.Equal(bar.CurrentPercentage % 100 + "%", Text("Armory/ArmorUpgrade/ExpBar/txtHandleExp"));
			Press("Armory/ListParent/Child2");
			Press("Armory/ListParent/Child0");
			EngineDriver.Run(2f);
			// Taking both fused items out brings the bar back down across 400 to exactly 340 and
			// 40%.
			Assert.Equal((340, "40%"), (bar.CurrentPercentage, Text("Armory/ArmorUpgrade/ExpBar/txtHandleExp")));
		}

		[Fact]
		public void CancelDuringTheFillReturnsTheBarToItsOwnExp()
		{
			Load();
			Armory.OnTabArmorUpgrade();
			Press("Armory/ListParent/Child1");
			EngineDriver.Run(0.1f);
			// Cancelling 0.1 s into the fill; a second later the bar must be back at 100, Recruit
			// Frame's own Lv 1 at 0%, not left partway.
			Get<GalnorioArmorUpgrade>("Armory/ArmorUpgrade").OnCancelFuse();
			EngineDriver.Run(1f);
			Assert.Equal((100, "0%"), (Get<GalnorioExbBar>("Armory/ArmorUpgrade/ExpBar").CurrentPercentage, Text("Armory/ArmorUpgrade/ExpBar/txtHandleExp")));
		}

		/// <summary>A second fuse during the fill goes on at one point a frame, not two.</summary>
		[Fact]
		public void ASecondFuseDuringTheFillKeepsOneFillRunning()
		{
			Load();
			PlayerProgress.Instance.Inventory.AddInventory(2, false, 1, 0f);
			Armory.OnTabArmorUpgrade();
			Press("Armory/ListParent/Child1");
			EngineDriver.Run(0.1f);
			Press("Armory/ListParent/Child2");
			var bar = Get<GalnorioExbBar>("Armory/ArmorUpgrade/ExpBar");
			int before = bar.CurrentPercentage;
			EngineDriver.Run(0.5f);
			// Over 0.5 s one point a frame rises by between 25 and 32 with the driver's frames;
			// two fills running at once would roughly double that.
			Assert.InRange(bar.CurrentPercentage - before, 25, 32);
		}

		[Fact]
		public void PagesFillTheirSlotsAndDragEndSnapsToTheNearest()
		{
			Load();
			// Slot icons are named armor_ plus the armor's name; page 1 slot 0 has no armor, so
			// its icon is hidden.
			Assert.Equal("armor_Scout Frame", Get<Image>("InventoryPages/ListParent/Page0/Slot1/ArmorIcon").sprite.name);
			Assert.False(Active("InventoryPages/ListParent/Page1/Slot0/ArmorIcon"));
			var pages = Get<GalnorioArmoryInventory>("InventoryPages");
			pages.scroll.horizontalNormalizedPosition = 0.6f;
			// Of the five page positions 0, .25, .5, .75 and 1, 0.6 is nearest 0.5, so DragEnd
			// picks page 2 and the scroll snaps to 0.5 within the second that follows.
			pages.DragEnd();
			EngineDriver.Run(1f);
			Assert.Equal((2, 0.5f), (pages.CurrentPage, pages.scroll.horizontalNormalizedPosition));
			// Only the current page and its neighbours stay active: pages 1 to 3 around page 2.
			Assert.Equal(new[] { false, true, true, true, false }, pages.Pages.ConvertAll(p => p.activeSelf).ToArray());
		}

		/// <summary>Five pages sit at 0, .25, .5, .75, 1; a tie goes to the lower page.</summary>
		[Theory]
		[InlineData(0.125f, 0)]
		[InlineData(0.625f, 2)]
		[InlineData(0.9f, 4)]
		[InlineData(-0.3f, 0)]
		public void DragEndPicksTheNearestPage(float position, int page)
		{
			Load();
			var pages = Get<GalnorioArmoryInventory>("InventoryPages");
			pages.scroll.horizontalNormalizedPosition = position;
			pages.DragEnd();
			// 0.625 lies halfway between pages 2 and 3 and gives 2; -0.3 lies before the first
			// page and still gives 0.
			Assert.Equal(page, pages.CurrentPage);
		}
	}
}
