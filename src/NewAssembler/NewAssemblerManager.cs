/*
 * Runs an assembler as a state machine and keeps a live list of the platforms active in the scene.
 * Start registers the seven state fields, gives each one a back-reference to this manager, then
 * enters the main menu state. While enabled, the manager listens to the gameplay platform-active
 * event, adding each platform that turns active and removing it when it turns inactive. Helper
 * methods load a platform resource by name and start up the player's systems.
 */
using UnityEngine;
using System.Collections.Generic;

namespace NewAssembler {
    public class NewAssemblerManager : FSMSystem {
        public GameObject playerPrefab;
        public ItemListWindow itemListWindow;

        public AssemblerState_None stateNone;
        public AssemblerState_MainMenu stateMainMenu;
        public AssemblerState_LoadLevel stateLoadLevel;
        public AssemblerState_Assembling stateAssembling;
        public AssemblerState_BrowseTesting stateBrowseTesting;
        public AssemblerState_TestPlay stateTestPlay;
        public AssemblerState_ArmorSelect stateArmorSelect;
    
        [HideInInspector] public string platformDataFileMainPath = "Assets/@Gameplay Assets/@Data/Platform/Resources/";
        [HideInInspector] public string[] platformDataFileModePath = {string.Empty, "Jetpack Level/"};
        [HideInInspector] public string elementsPath = "Assets/@Gameplay Assets/@Loadable Assets/Resources/";
        [HideInInspector] public string[] paths = {"PlatformBases/template/", "CollectibleEditorPrefabs/", "Enemies/", "Interactables/", "PlatformProps/template/"};

        public List<GameObject> platforms;
        public List<string> platformNames;
        public int activePlatformId = 0;

        /// <summary>
        /// Returns the earliest-added platform still in the list, and throws
        /// ArgumentOutOfRangeException while the list is empty.
        /// </summary>
        public GameObject activePlatform {
            get { return platforms[0];  }
        }

        // Use this for initialization
        void Start() {
            platforms = new List<GameObject>();
            RegisterStates();
        }

        public override void OnEnable() {
            base.OnEnable();
        
            GameplayEventsManager.onPlatformActiveStateChangedE += OnPlatformSetActive;
        }
    
        public override void OnDisable() {
            base.OnDisable();
        
            GameplayEventsManager.onPlatformActiveStateChangedE -= OnPlatformSetActive;
        }

        /// <summary>
        /// A platform is appended when it turns active, and its first occurrence is removed when it
        /// turns inactive; removing one that isn't listed does nothing.
        /// </summary>
        void OnPlatformSetActive(bool isActive, GameObject platform) {
            if(isActive) {
                platforms.Add(platform);
            }
            else {
                platforms.Remove(platform);
            }
        }

        void RegisterStates() {
            AddState(stateNone);
            AddState(stateMainMenu);
            AddState(stateLoadLevel);
            AddState(stateAssembling);
            AddState(stateBrowseTesting);
            AddState(stateTestPlay);
            AddState(stateArmorSelect);
        
            stateNone.parent 			= this;
            stateMainMenu.parent 		= this;
            stateLoadLevel.parent 		= this;
            stateAssembling.parent 		= this;
            stateBrowseTesting.parent 	= this;
            stateTestPlay.parent 		= this;
            stateArmorSelect.parent 	= this;
        
            // Entering the main menu comes last, so every state is added and parented before the
            // first transition.
            GoToState(stateMainMenu);
        }

        public void LoadPlatformByName(string platformName, Vector3 pos = default(Vector3)) {
            // Resources.Load gives null when nothing matches platformName, and the next line then throws.
            PlatformDetails platform = (PlatformDetails)Resources.Load(platformName);
            // The coroutine runs on this manager, so it stops if this GameObject is deactivated or
            // destroyed before loading finishes.
            StartCoroutine(platform.LoadPlatformToScene(pos, Vector3.zero, true));
        }

        public void InitializePlayer() {
            // Armor setup runs as a coroutine, so it may still be in progress when the systems
            // below initialize in this same call.
            StartCoroutine(Player.Instance.armorSystem.Initialize());
            Player.Instance.healthSystem.Initialize();
            Player.Instance.energySystem.Initialize();
            Player.Instance.buffSystem.Initialize();
            Player.Instance.weaponSystem.Initialize();
            Player.Instance.powerupSystem.Initialize();
        }
    }
}
