/*
 * Runs the browse-and-test screen. The shared item list shows platform data assets, and each load
 * appends the chosen platform at the right-most limiter and records its name in allPlatforms so
 * the chain can be replayed. Play passes that list to test-play, which hands it back on stop;
 * delete-last trims both scene and list; the assembler button cuts the chain to its first entry
 * and opens it for editing. Entering with a parameter replaces the chain, entering without one
 * keeps the previous chain.
 */
using UnityEngine;

namespace NewAssembler{
	[System.Serializable]
	public class AssemblerState_BrowseTesting : FSMState {
		
		public NewAssemblerManager parent;

		public GameObject browseTestWindow;
		public UnityEngine.UI.Button playStopButton;
		public UnityEngine.UI.Button deleteLastButton;
		public UnityEngine.UI.Button goAssemblerButton;
		public UnityEngine.UI.Button selectArmorButton;

		public UnityEngine.UI.Text platformList;

		private string activeItem;
		/// <summary>
		/// Names of the loaded chain in load order; test-play receives and returns this same list
		/// object.
		/// </summary>
		private System.Collections.Generic.List<string> allPlatforms;

		// standard methods
		public AssemblerState_BrowseTesting():base(){
			
		}
		
		public override void OnEnter(){
			// Keeps a chain from an earlier visit; the list is created only when it was never set.
			if(allPlatforms == null){
				allPlatforms = new System.Collections.Generic.List<string>();
			}

			OpenBrowser ();
			// Runs after OpenBrowser shows the four action buttons, hiding them again when the
			// chain is empty.
			CheckPlatformCount ();

			GameplayEventsManager.onPlatformActiveStateChangedE += OnPlatformActiveStateChanged;
		}

		public override void OnEnter (object param)
		{
			// The cast requires callers to pass a List<string>; a cast does not copy, so this is
			// the caller's own list.
			allPlatforms = (System.Collections.Generic.List<string>)param;
			activeItem = string.Empty;

			OpenBrowser ();
			CheckPlatformCount ();

			GameplayEventsManager.onPlatformActiveStateChangedE += OnPlatformActiveStateChanged;
		}
		
		public override void OnExit (){
			GameplayEventsManager.onPlatformActiveStateChangedE -= OnPlatformActiveStateChanged;
			ExitBrowser();
		}

		private void OpenBrowser(){
			parent.itemListWindow.gameObject.SetActive (true);

			ItemListWindow.ButtonClickStringDelegate stringDelegate = OnItemClicked;
			ItemListWindow.ButtonClickVoidDelegate loadDelegate = OnLoadClicked;
			ItemListWindow.ButtonClickListStringDelegate randomDelegate = OnLoadRandomClicked;
			ItemListWindow.ButtonClickIntDelegate intDelegate = OnItemIntClicked;

			string path = parent.platformDataFileMainPath + parent.platformDataFileModePath [0];
			// The returned names become parent.platformNames, the list that the assembling state's
			// next and previous buttons cycle through.
			parent.platformNames = parent.itemListWindow.LoadFromFiles(path,"asset",
			                                                           stringDelegate,
			                                                           loadDelegate,
			                                                           randomDelegate, intDelegate);

			browseTestWindow.gameObject.SetActive (true);
			playStopButton.gameObject.SetActive (true);
			deleteLastButton.gameObject.SetActive (true);
			goAssemblerButton.gameObject.SetActive (true);
			selectArmorButton.gameObject.SetActive (true);
			
			playStopButton.GetComponentInChildren<UnityEngine.UI.Text> ().text = "Play";

			playStopButton.onClick.AddListener (()=>{OnPlayClicked ();});
			deleteLastButton.onClick.AddListener (()=>{OnDeleteLastClicked();});
			goAssemblerButton.onClick.AddListener (()=>{OnGoAssemblerClicked();});
			selectArmorButton.onClick.AddListener (()=>{OnSelectArmorClicked();});
			UpdateText ();
		}
		
		private void ExitBrowser(){
			parent.itemListWindow.gameObject.SetActive (false);
			browseTestWindow.gameObject.SetActive (false);

			playStopButton.onClick.RemoveAllListeners ();
			deleteLastButton.onClick.RemoveAllListeners ();
			goAssemblerButton.onClick.RemoveAllListeners ();
			selectArmorButton.onClick.RemoveAllListeners ();
		}

		private void OnPlatformActiveStateChanged(bool isActive, GameObject obj){
			// Any platform turning on or off rebuilds the numbered list.
			UpdateText ();
		}

		private void UpdateText(){
			string text = string.Empty;
			// Builds lines like "0 - name" from the platforms now in the scene, not from
			// allPlatforms.
			for(int i = 0; i < parent.platforms.Count; i ++){
				text += i.ToString()+" - "+parent.platforms[i].GetComponent<Platform>().platformData.name+"\n";
			}

			platformList.text = text;
		}

		private void LoadPlatformToLastPosition(string itemName){
			// Each new platform goes at the current right-most limiter, so loads chain left to
			// right.
			Vector3 pos = BorderLimiterManager.Instance.GetRightMostLimiterPosition();
			parent.LoadPlatformByName (itemName, pos);
			allPlatforms.Add (itemName);

			playStopButton.gameObject.SetActive (true);
			deleteLastButton.gameObject.SetActive (true);
			goAssemblerButton.gameObject.SetActive (true);
			selectArmorButton.gameObject.SetActive (true);
		}

		// Actions
		private void OnItemClicked(string buttonName){
			activeItem = buttonName;
		}

		private void OnItemIntClicked(int index){
			// The id is set only while the chain is empty, so it names the first platform, the one
			// kept when going to the assembler.
			if (allPlatforms.Count == 0) {
				parent.activePlatformId = index;
			}
		}

		private void OnLoadClicked(){
			LoadPlatformToLastPosition (activeItem);
		}
		
		private void OnLoadRandomClicked(System.Collections.Generic.List<string> itemList){
			int index = UnityEngine.Random.Range (0, itemList.Count);

			if (allPlatforms.Count == 0) {
				parent.activePlatformId = index;
			}

			string itemName = itemList[index];
			LoadPlatformToLastPosition(itemName);
			Debug.Log(itemName+" is randomly loaded.");
		}

		private void OnPlayClicked(){
			parent.GoToState (parent.stateTestPlay, allPlatforms);
		}

		private void OnDeleteLastClicked(){
			// Removes the newest scene platform and its name together so scene and list stay in
			// step; with 3 entries, entry 2 goes.
			Destroy (parent.platforms [parent.platforms.Count - 1]);
			allPlatforms.RemoveAt (allPlatforms.Count - 1);
			CheckPlatformCount ();
		}

		private void CheckPlatformCount(){
			if (allPlatforms.Count == 0) {
				playStopButton.gameObject.SetActive (false);
				deleteLastButton.gameObject.SetActive (false);
				goAssemblerButton.gameObject.SetActive(false);
				selectArmorButton.gameObject.SetActive(false);
			}
		}

		private void DeleteAllPlatformExceptLast(){
			// Deletes from the end until one entry remains, so the entry kept is index 0, the
			// first one loaded.
			while (allPlatforms.Count > 1) {
				OnDeleteLastClicked ();
			}
		}

		private void OnGoAssemblerClicked(){
			// Trims the chain to its first platform, then passes that name to assembling, whose
			// OnEnter(object) shows it as the platform name.
			DeleteAllPlatformExceptLast ();

			//convert current platform to assembler.
			parent.GoToState(parent.stateAssembling, allPlatforms[0]);
		}

		private void OnSelectArmorClicked(){
			parent.GoToState (parent.stateArmorSelect);
		}
	}
}
