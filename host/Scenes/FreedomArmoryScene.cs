/*
 * Builds the armory scene's objects in code, setting each reference and list before calling
 * SceneKit.Fill so Fill only adds children for fields still empty. Parts that others point to are
 * made first: the upgrader before the details that hold it, and Fill(d) before the stars and skill
 * boxes placed under its ArmorRank and TxtDetails. Tabs, particles and faders the scene starts
 * without are made and then set inactive.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// Builds FreedomArmory: the dialog, the armory (details, inventory list with its child prefab, armor
	/// upgrade with fuse slots and exp bar, core upgrades), the paged inventory and the upgrade room.
	/// </summary>
	public static class FreedomArmoryScene
	{
		public static void Build()
		{
			SceneKit.Fill(SceneKit.Add<FreedomDialog>("Dialog"));

			var armory = SceneKit.Add<GalnorioArmoryController>("Armory");
			armory.ChildList = new List<GalnorioInventoryChild>();
			// The inventory list starts empty. ChildPrefab is the slot template, and ChildSize,
			// Offset and ScrollSize are its layout values.
			armory.ChildPrefab = InventoryChildPrefab();
			armory.ChildSize = new Vector2(100, 100);
			armory.Offset = new Vector2(10, 0);
			armory.ScrollSize = new Vector2(0, 120);
			armory.ActiveTabColor = Color.white;
			armory.DeavtiveTabColor = Color.gray;
			armory.mArmorUpgrader = Upgrader(armory.transform);
			armory.ArmoryDetails = Details(armory.transform, armory.mArmorUpgrader);
			armory.CoreUpgrades = Core(armory.transform);
			// Filled last, after the upgrader, details and core tabs are set, so Fill creates
			// children only for the armory's remaining empty fields.
			SceneKit.Fill(armory);

			Pages(5, 3);
			Room();
		}

		/// <summary>An inventory slot with the Button the controller wires at run time.</summary>
		static GameObject InventoryChildPrefab()
		{
			var prefab = EngineDriver.CreatePrefab("InventoryChild");
			SceneKit.Fill(prefab.AddComponent<GalnorioInventoryChild>());
			prefab.AddComponent<Button>();
			return prefab;
		}

		static GalnorioArmoryDetails Details(Transform parent, GalnorioArmorUpgrade upgrader)
		{
			var d = SceneKit.Add<GalnorioArmoryDetails>("ArmoryDetails", parent);
			d.mArmorUpgrader = upgrader;
			d.SkillBoxes = new List<GalnorioSkillBox>();
			d.SkillHighlight = new List<GameObject>();
			SceneKit.Fill(d);
			// One star per rank value from 0 through RankEnum.A, under the ArmorRank object that
			// Fill just made.
			for (int i = 0; i <= (int)RankEnum.A; i++)
				SceneKit.Add<Image>("Star" + i, d.ArmorRank.transform);
			for (int i = 0; i < 3; i++)
			{
				var box = SceneKit.Add<GalnorioSkillBox>("Skill" + i, d.transform);
				// Set before Fill so every skill box shares the details' text instead of getting
				// its own child.
				box.DetailsText = d.TxtDetails;
				SceneKit.Fill(box);
				d.SkillBoxes.Add(box);
				// Each box gets a Highlight child, kept in SkillHighlight at the same index as its
				// box in SkillBoxes.
				d.SkillHighlight.Add(SceneKit.Child("Highlight", box.transform));
			}
			return d;
		}

		/// <summary>The armor upgrade tab (hidden until its tab opens): three fuse slots and the exp bar (0-100).</summary>
		static GalnorioArmorUpgrade Upgrader(Transform parent)
		{
			var up = SceneKit.Add<GalnorioArmorUpgrade>("ArmorUpgrade", parent);
			up.ExpBar = SceneKit.Add<GalnorioExbBar>("ExpBar", up.transform);
			SceneKit.Fill(up.ExpBar);
			// Fill made the bar's mSlider, which then gets a maximum of 100.
			up.ExpBar.mSlider.maxValue = 100;
			for (int i = 0; i < 3; i++)
			{
				var slot = SceneKit.Add<GalnorioFuseSlot>("FuseSlot" + i, up.transform);
				slot.NoArmorImage = SceneKit.Add<Image>("NoArmor", slot.transform);
				slot.ArmorImage = SceneKit.Add<Image>("Armor", slot.transform);
				// A slot starts with only its NoArmor image active.
				slot.ArmorImage.gameObject.SetActive(false);
				slot.mTransform = (RectTransform)slot.transform;
				up.FuseSlots.Add(slot);
			}
			up.gameObject.SetActive(false);
			return up;
		}

		/// <summary>The core upgrade tab (hidden until its tab opens) with one icon per upgrade.</summary>
		static GameObject Core(Transform parent)
		{
			var core = SceneKit.Add<GalnorioCore>("CoreUpgrades", parent);
			core.ChildList = new List<GalnorioCoreChild>();
			core.PUSprites = new List<Sprite>();
			// One sprite per entry of GameDatabase.Instance.playerUpgrades, so sprite i lines up
			// with upgrade i.
			for (int i = 0; i < GameDatabase.Instance.playerUpgrades.Count; i++)
				core.PUSprites.Add(new Sprite("core_" + i));
			core.ChildPrefab = EngineDriver.CreatePrefab("CoreChild");
			var child = core.ChildPrefab.AddComponent<GalnorioCoreChild>();
			child.normalColor = Color.gray;
			child.SelectedColor = Color.white;
			SceneKit.Fill(child);
			// The child prefab is set before Fill(core), so Fill keeps it.
			SceneKit.Fill(core);
			core.gameObject.SetActive(false);
			return core.gameObject;
		}

		/// <summary>The paged inventory: pages of slots under the scroll's ListParent.</summary>
		static void Pages(int pages, int perPage)
		{
			var inv = SceneKit.Add<GalnorioArmoryInventory>("InventoryPages");
			inv.Pages = new List<GameObject>();
			// The page width makes room for each slot plus spacing: 3 slots × 110 = 330, which is
			// 100 per slot and 10 of spacing.
			inv.ChildSize = new Vector2(perPage * 110, 100);
			inv.Spacing = new Vector2(10, 0);
			// Fill makes ListParent, and the pages are placed under it; 5 pages of 3 give 15
			// slots.
			SceneKit.Fill(inv);
			for (int p = 0; p < pages; p++)
			{
				var page = SceneKit.Add<GalnorioArmoryPage>("Page" + p, inv.ListParent);
				page.PageIndex = p;
				page.ChildList = new List<GalnorioInventoryChild>();
				for (int i = 0; i < perPage; i++)
				{
					var slot = SceneKit.Add<GalnorioInventoryChild>("Slot" + i, page.transform);
					SceneKit.Fill(slot);
					page.ChildList.Add(slot);
				}
			}
		}

		/// <summary>The upgrade room: camera and its posts, the posing armor model, animators, light and rank texts.</summary>
		static void Room()
		{
			var room = SceneKit.Add<TalrimexRoomController>("UpgradeRoom");
			// Post sets world positions, and the show-room and armory posts share (0, 2, 20).
			room.ShowRoomCamera = Post("ShowRoomCamera", room, new Vector3(0, 2, 20));
			room.ArmoryCameraPost = Post("ArmoryCameraPost", room, new Vector3(0, 2, 20));
			room.GachaCameraPost = Post("GachaCameraPost", room, new Vector3(0, 3, 30));
			room.AfterGachaCameraPost = Post("AfterGachaCameraPost", room, new Vector3(3, 2, 24));

			room.talrimexDragRotater = SceneKit.Add<TalrimexAutoPose>("Model", room.transform);
			room.talrimexDragRotater.isAutoPose = true;
			var armor = SceneKit.Add<PlayerArmorSystem>("Talrimex", room.talrimexDragRotater.transform);
			// Fill makes baseArmors and outerArmors; each then gets two children below.
			SceneKit.Fill(armor);
			for (int i = 0; i < 2; i++)
			{
				SceneKit.Child("Suit" + i, armor.baseArmors);
				SceneKit.Child("Plate" + i, armor.outerArmors);
			}

			var gacha = room.talrimexGachaAnimator = SceneKit.Add<TalrimexGachaAnimator>("GachaAnimator", room.transform);
			gacha.camTransform = SceneKit.Child("Camera", room.ShowRoomCamera).transform;
			// The camera sits at its post's origin, under ShowRoomCamera.
			gacha.camTransform.localPosition = Vector3.zero;
			gacha.TalrimexArmorSystem = armor;
			SceneKit.Fill(gacha);
			gacha.tapToContinue.SetActive(false);
			// Filled after the posts, model and gacha animator are set, so only the room's other
			// fields get new children. The armor-change particle then starts hidden.
			SceneKit.Fill(room);
			room.ChangeArmorParticle.SetActive(false);

			var light = SceneKit.Add<TalrimexRoomBlindingLight>("BlindingLight");
			SceneKit.Fill(light);
			// The light's fader starts fully transparent and inactive.
			light.mFader.color = new Color(1, 1, 1, 0);
			light.mFader.gameObject.SetActive(false);

			var text = SceneKit.Add<TalrimexRoomTextAnimator>("GachaText");
			text.GachaTextParticles = new List<GameObject>();
			// One inactive object per rank name, in enum value order, each named Rank plus the
			// name.
			foreach (string rank in System.Enum.GetNames(typeof(RankEnum)))
			{
				text.GachaTextParticles.Add(SceneKit.Child("Rank" + rank, text.transform));
				text.GachaTextParticles[text.GachaTextParticles.Count - 1].SetActive(false);
			}
		}

		static Transform Post(string name, Component parent, Vector3 position)
		{
			var t = SceneKit.Child(name, parent.transform).transform;
			t.position = position;
			return t;
		}
	}
}
