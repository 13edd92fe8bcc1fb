/*
 * Lets the user pick one platform data asset from the shared item list, loads it at the origin
 * through the parent manager and moves to the assembling state; the listed names are stored in
 * parent.platformNames for later next and previous browsing.
 */
using UnityEngine;

namespace NewAssembler{
	[System.Serializable]
	public class AssemblerState_LoadLevel : FSMState {
		
		public NewAssemblerManager parent;

		private string activeItem;

		// standard methods
		public AssemblerState_LoadLevel():base(){
			
		}
		
		public override void OnEnter(){
			InitializeBrowser ();
		}

		public override void OnExit(){
			parent.itemListWindow.gameObject.SetActive (false);
		}

		private void InitializeBrowser(){
			parent.itemListWindow.gameObject.SetActive (true);
			
			ItemListWindow.ButtonClickStringDelegate stringDelegate = OnItemClicked;
			ItemListWindow.ButtonClickVoidDelegate loadDelegate = OnLoadClicked;
			ItemListWindow.ButtonClickListStringDelegate randomDelegate = OnLoadRandomClicked;
			ItemListWindow.ButtonClickIntDelegate intDelegate = OnItemIntClicked;
			
			string path = parent.platformDataFileMainPath + parent.platformDataFileModePath [0];
			parent.platformNames = parent.itemListWindow.LoadFromFiles(path,"asset",
			                                                           stringDelegate,
			                                                           loadDelegate,
			                                                           randomDelegate, intDelegate);
		}

		// Actions
		private void OnItemClicked(string buttonName){
			activeItem = buttonName;
		}
		
		/// <summary>
		/// Runs with OnItemClicked on the same list click, keeping activePlatformId matched to the
		/// chosen name.
		/// </summary>
		private void OnItemIntClicked(int index){
			parent.activePlatformId = index;
		}

		private void OnLoadClicked(){
			parent.LoadPlatformByName (activeItem, Vector3.zero);

			parent.GoToState (parent.stateAssembling);
		}
		
		private void OnLoadRandomClicked(System.Collections.Generic.List<string> itemList){
			// Index 0 to Count-1, stored so assembling's next and previous continue from the
			// random pick.
			int index = Random.Range(0, itemList.Count);
			string itemName = itemList[index];
			parent.activePlatformId = index;
			parent.LoadPlatformByName (itemName, Vector3.zero);
			
			Debug.Log(itemName+" is randomly loaded.");
			parent.GoToState (parent.stateAssembling);
		}
	}
}
