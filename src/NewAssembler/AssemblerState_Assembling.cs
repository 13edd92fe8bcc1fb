/*
 * Drives the assembly screen of the assembler state machine. On entry it shows the assembly window
 * and preview camera and wires every button; on exit it hides them and strips those listeners, so
 * each enter must be paired with an exit or handlers stack. Element-type buttons open the shared
 * item list on prefabs of that type; clicking an item previews it under the preview camera, and
 * the load buttons instantiate it into the active platform. Next, previous and load-new switch the
 * edited platform by destroying current ones and loading another by name through the parent
 * manager, whose platform list, id and paths all states share.
 */
using UnityEngine;

namespace NewAssembler{
	[System.Serializable]
	public class AssemblerState_Assembling : FSMState {
		
		public NewAssemblerManager parent;

		public GameObject assemblyWindow;
		public GameObject previewCamera;
		public UnityEngine.UI.Button nextButton;
		public UnityEngine.UI.Button prevButton;
		public UnityEngine.UI.Button saveButton;
		public UnityEngine.UI.Button repositionButton;
		public UnityEngine.UI.Button testButton;
		public UnityEngine.UI.Button loadNewButton;
		public UnityEngine.UI.Text platformName;

		// temp //
		private int activeElement;
		/// <summary>
		/// Name of the selected prefab or platform file. Element item clicks, next/previous and the
		/// load-new list all write it, so it holds whichever was chosen last.
		/// </summary>
		private string activeItem;
		/// <summary>
		/// The one preview instance kept alive; PreviewObject destroys it before making the next.
		/// </summary>
		private GameObject previewObject;
		
		// standard methods
		public AssemblerState_Assembling():base(){
			
		}
		
		/// <summary>
		/// Called when another state passes a name, as browse-testing does with the first platform
		/// of its chain; later platform activation events may overwrite this text.
		/// </summary>
		public override void OnEnter(object platformNameText){
			GameplayEventsManager.onPlatformActiveStateChangedE += OnPlatformActiveStateChanged;
			OpenAssemblyWindow ();
			platformName.text = platformNameText.ToString();
		}
		
		public override void OnEnter(){
			GameplayEventsManager.onPlatformActiveStateChangedE += OnPlatformActiveStateChanged;
			OpenAssemblyWindow ();
		}
		
		/// <summary>
		/// Must undo everything OpenAssemblyWindow added, since that method adds listeners rather
		/// than replacing them.
		/// </summary>
		public override void OnExit (){
			ExitAssemblyWindow();
			GameplayEventsManager.onPlatformActiveStateChangedE -= OnPlatformActiveStateChanged;
		}

		private void OpenAssemblyWindow(){
			assemblyWindow.SetActive (true);
			previewCamera.SetActive (true);

			nextButton.onClick.AddListener (()=>{OnNextClick();});
			prevButton.onClick.AddListener (()=>{OnPrevClick();});
			repositionButton.onClick.AddListener (()=>{OnRepositionClicked();});
			saveButton.onClick.AddListener (()=>{OnSaveClicked();});
			testButton.onClick.AddListener (()=>{OnTestModeClicked();});
			loadNewButton.onClick.AddListener (()=>{OnLoadNewClicked();});

			// Casting 0 to count-1 to the enum relies on the enum values running from zero without
			// gaps, and on a child under Element Chooser named exactly after each value.
			int elementCount = System.Enum.GetNames(typeof(PlatformElement.ElementType)).Length;
			for(int i = 0; i < elementCount; i++){
				// type is declared inside the loop body, so each lambda captures its own value
				// rather than the last one.
				PlatformElement.ElementType type = (PlatformElement.ElementType)i;
				UnityEngine.UI.Button button = assemblyWindow.transform.FindChild("Element Chooser/"+ type.ToString()).GetComponent<UnityEngine.UI.Button>();
				button.onClick.AddListener (()=>{OnElementTypeClicked(type);});
			}
		}
		
		private void ExitAssemblyWindow(){
			assemblyWindow.SetActive (false);
			parent.itemListWindow.gameObject.SetActive (false);
			previewCamera.SetActive (false);

			// remove listeners
			int elementCount = System.Enum.GetNames(typeof(PlatformElement.ElementType)).Length;
			for(int i = 0; i < elementCount; i++){
				PlatformElement.ElementType type = (PlatformElement.ElementType)i;
				UnityEngine.UI.Button button = assemblyWindow.transform.FindChild("Element Chooser/"+ type.ToString()).GetComponent<UnityEngine.UI.Button>();
				button.onClick.RemoveAllListeners ();
			}

			nextButton.onClick.RemoveAllListeners ();
			prevButton.onClick.RemoveAllListeners ();
			repositionButton.onClick.RemoveAllListeners ();
			saveButton.onClick.RemoveAllListeners ();
			testButton.onClick.RemoveAllListeners ();
			loadNewButton.onClick.RemoveAllListeners ();
		}

		private void OnPlatformActiveStateChanged(bool isActive, GameObject obj){
			if (isActive) {
				// Only activation updates the label; deactivation leaves the last name shown.
				platformName.text = obj.GetComponent<Platform> ().platformData.name;
			}
		}

		// actions
		private void OnElementTypeClicked(PlatformElement.ElementType elementType){
			parent.itemListWindow.gameObject.SetActive (true);
			
			ItemListWindow.ButtonClickStringDelegate delegateItemClick = OnElementItemClicked;
			ItemListWindow.ButtonClickVoidDelegate delegateLoadClick = OnElementLoadClicked;
			ItemListWindow.ButtonClickListStringDelegate delegateRandomClick = OnElementLoadRandomClicked;
			
			// elementsPath plus the type's entry in paths gives the folder to list, while item
			// previews and loads pass paths alone to Resources.Load, which resolves relative to a
			// Resources folder.
			string path = parent.elementsPath+parent.paths[(int)elementType];
			parent.itemListWindow.LoadFromFiles (path, "prefab", delegateItemClick, delegateLoadClick, delegateRandomClick, null);
			
			// Recorded so later item and load clicks resolve against this type's path.
			activeElement = (int)elementType;
		}
		
		private void OnElementItemClicked(string buttonName){
			activeItem = buttonName;
			string path = parent.paths[activeElement]+activeItem;
			PreviewObject(Resources.Load(path));
		}
		
		private void OnElementLoadClicked(){
			LoadItem (activeItem);
		}
		
		private void OnElementLoadRandomClicked(System.Collections.Generic.List<string> itemList){
			// Random.Range with ints excludes the upper bound, so with 4 names the index is 0 to
			// 3.
			LoadItem (itemList[Random.Range(0, itemList.Count)]);
		}
		
		void LoadItem(string itemName){
			string path = parent.paths[activeElement]+itemName;
			// Each load makes a new child of the active platform at local (10, 10), so repeated
			// loads stack at the same spot.
			GameObject loaded = (GameObject)Instantiate(Resources.Load(path));
			loaded.transform.SetParent(parent.activePlatform.transform);
			loaded.transform.localPosition = new Vector2(10, 10);
		}
		
		private void OnNextClick(){
			parent.activePlatformId++;
			
			// Wraps past the end: with 3 names, id 2 becomes 3 and then 0.
			if(parent.activePlatformId >= parent.platformNames.Count){
				parent.activePlatformId = 0;
			}

			activeItem = parent.platformNames[parent.activePlatformId];
			LoadActiveItem ();
		}
		
		private void OnPrevClick(){
			parent.activePlatformId--;
			
			// Wraps below zero: with 3 names, id 0 becomes -1 and then 2.
			if(parent.activePlatformId < 0){
				parent.activePlatformId = parent.platformNames.Count-1;
			}

			activeItem = parent.platformNames[parent.activePlatformId];
			LoadActiveItem ();
		}
		
		private void OnRepositionClicked(){
			// Starting from 0 means the limiter never goes left of x = 0, even if every collider
			// lies at negative x.
			float maxXPos = 0;
			// Scans the colliders of every PlatformBase under the active platform and keeps the
			// largest bounds.max.x, the right edge of the furthest piece.
			PlatformBase[] platformBases = parent.activePlatform.GetComponentsInChildren<PlatformBase>();
			for(int i = 0; i < platformBases.Length; i++){
				Collider[] colliders = platformBases[i].GetComponentsInChildren<Collider>();

				for(int j = 0; j < colliders.Length; j++){
					if(colliders[j].bounds.max.x > maxXPos){
						maxXPos = colliders[j].bounds.max.x;
					}
				}
			}

			GameObject rightLimiter = parent.activePlatform.GetComponentInChildren<RightLimiter>().gameObject;
			Vector3 pos = rightLimiter.transform.localPosition;
			// Only x changes; the limiter's y and z stay put.
			pos.x = maxXPos;
			rightLimiter.transform.localPosition = pos;
		}
		
		
		private void OnSaveClicked(){
			// Saving consists only of repositioning the right limiter.
			OnRepositionClicked();
		}
		
		void PreviewObject(UnityEngine.Object objectToLoad){
			// Unity's bool check on the object, so a destroyed preview counts as absent.
			if(previewObject){
				Destroy(previewObject);
			}
			
			previewObject = (GameObject)Instantiate(objectToLoad);
			previewObject.transform.SetParent(previewCamera.transform);
			previewObject.transform.localPosition = new Vector3(10, -10, 40);
		}
		
		private void OnTestModeClicked(){
			// Repositions the limiter first, then hands a one-name list to browse-testing, which
			// takes it as its whole platform chain.
			OnSaveClicked ();

			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string> ();
			list.Add (parent.activePlatform.GetComponent<Platform> ().platformData.name);

			parent.GoToState (parent.stateBrowseTesting, list);
		}
		
		// browser
		private void OnLoadNewClicked(){
			parent.itemListWindow.gameObject.SetActive (true);
			
            ItemListWindow.ButtonClickStringDelegate stringDelegate = OnPlatformDataItemClicked;
            ItemListWindow.ButtonClickVoidDelegate loadDelegate = OnPlatformDataLoadClicked;
            ItemListWindow.ButtonClickListStringDelegate randomDelegate = OnPlatformDataLoadRandomClicked;
            ItemListWindow.ButtonClickIntDelegate intDelegate = OnPlatformDataIndexClicked;

			// Lists platform data assets from the first mode path; unlike the browse and load
			// states, this does not store the returned names in parent.platformNames.
			string path = parent.platformDataFileMainPath + parent.platformDataFileModePath [0];
            parent.itemListWindow.LoadFromFiles(path,"asset",
                stringDelegate,
                loadDelegate,
                randomDelegate, intDelegate);
		}
		
		private void OnPlatformDataItemClicked(string buttonName){
			activeItem = buttonName;
		}

		/// <summary>
		/// Fires together with OnPlatformDataItemClicked on one list click, so the id used by
		/// next/previous follows the chosen name.
		/// </summary>
		private void OnPlatformDataIndexClicked(int index){
			parent.activePlatformId = index;
		}
		
		private void OnPlatformDataLoadClicked(){
			LoadActiveItem ();
		}

		void LoadActiveItem(){
			// Clears existing platforms before loading so only the chosen one is edited.
			DestroyAllPlatforms ();
			parent.LoadPlatformByName(activeItem, Vector3.zero);
			parent.GoToState (parent.stateAssembling);
		}
		
		private void OnPlatformDataLoadRandomClicked(System.Collections.Generic.List<string> itemList){
			DestroyAllPlatforms ();
			int index = Random.Range(0, itemList.Count);
			// Stores the drawn index so next/previous continue from the random pick.
			parent.activePlatformId = index;
            string itemName = itemList[index];
			parent.LoadPlatformByName(itemName, Vector3.zero);
			Debug.Log(itemName+" is randomly loaded.");
			parent.GoToState (parent.stateAssembling);
		}

		private void DestroyAllPlatforms(){
			// Destroys the first entry repeatedly until the parent's list is empty, so it depends
			// on the parent removing destroyed platforms from that list.
			while(parent.platforms.Count > 0){
				Destroy (parent.platforms[0]);
			}
		}
    }
}
