using UnityEngine;
using System.Collections.Generic;

namespace NewAssembler{
	/// <summary>
	/// Lists the owned armors in the item list window; Load equips the clicked one (Random a random
	/// one), dresses the player in it and returns to the state the armor select was opened from.
	/// </summary>
	[System.Serializable]
	public class AssemblerState_ArmorSelect : FSMState {

		public NewAssemblerManager parent;

		private int selectedIndex;

		public AssemblerState_ArmorSelect():base(){
		}

		public override void OnEnter(){
			parent.itemListWindow.gameObject.SetActive (true);

			List<ArmorInventoryItem> armors = PlayerProgress.Instance.Inventory.Armors;
			List<string> names = new List<string> ();
			for (int i = 0; i < armors.Count; i++) {
				names.Add (i + " - " + armors[i].EquipData ().equipName);
			}
			selectedIndex = PlayerProgress.Instance.Inventory.EquippedID;

			parent.itemListWindow.Load (names, OnItemClicked, OnLoadClicked, OnLoadRandomClicked, OnItemIntClicked);
		}

		public override void OnExit(){
			parent.itemListWindow.gameObject.SetActive (false);
		}

		// Actions
		private void OnItemClicked(string itemName){
		}

		private void OnItemIntClicked(int index){
			selectedIndex = index;
		}

		private void OnLoadClicked(){
			Equip (selectedIndex);
		}

		private void OnLoadRandomClicked(List<string> itemList){
			Equip (Random.Range (0, itemList.Count));
		}

		void Equip(int index){
			PlayerProgress.Instance.Inventory.EquipFromInventory (index, true);
			parent.StartCoroutine (Player.Instance.armorSystem.Initialize ());
			parent.GoToState (parent.previousState);
		}
	}
}
