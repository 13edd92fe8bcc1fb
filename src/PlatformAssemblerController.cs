/*
 * Runs an in-game platform editor: it reads asset and prefab file names from disk into drop-down
 * menus, lets the user add the chosen platform base, enemy or collectible under the current
 * platform, and pans the camera by mouse drag or keys. Awake groups four object lists in
 * spawnedObjects in the order platforms, enemies, collectibles, obstacles. OnGUI relies on that
 * order through its menu ids and Add buttons. When the gameplay event reports a platform turning
 * active, the lists are rebuilt from its children and the camera glides to its first platform
 * base.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class PlatformAssemblerController : MonoBehaviour
{
    public GameObject thePlatform;
    public GameObject gameCamera;
    
    /// <summary>
    /// Holds the same list objects as the four fields below, indexed 0 platforms, 1 enemies, 2
    /// collectibles, 3 obstacles; code that replaces one of those lists must rebuild this too, as
    /// OnPlatformStateChanged does, or Add would count the wrong list.
    /// </summary>
    public List<List<GameObject>> spawnedObjects;
    public List<GameObject> platforms;
    public List<GameObject> enemies;
    public List<GameObject> collectibles;
    public List<GameObject> obstacles;

    /// <summary>
    /// These are relative to the process working directory for the System.IO scan in Start, and the
    /// folder names after elementsPath also serve as Resources.Load prefixes in OnGUI.
    /// </summary>
    private string dataAssetPath = "Assets/@Gameplay Assets/@Data/Platform/Resources";
    private string elementsPath = "Assets/@Gameplay Assets/@Loadable Assets/Resources/";
    private string platformPath = "PlatformBases";
    private string enemyPath = "Enemies";
    private string collectiblePath = "CollectiblesEditor";
    private string obstaclePath = "Obstacles";

    public List<string> assetsMenuList;
    public List<string> platformMenuList;
    public List<string> enemyMenuList;
    public List<string> collectibleMenuList;
    public List<string> obstacleMenuList;

    /// <summary>
    /// Per-menu drop-down state, indexed by menu id; OnGUI uses ids 1 to 3 for platforms, enemies
    /// and collectibles.
    /// </summary>
    Vector2[] scrollViewVector;
    bool[] show;
    public int[] indexNumber;
    public string[] selectedLabel;

    /// <summary>
    /// One Add button per row of 25 pixels, lined up with the drop-down headers at the same y.
    /// </summary>
    Rect[] addRects = {
        new Rect(150, 0, 40, 25),
        new Rect(150, 25, 40, 25),
        new Rect(150, 50, 40, 25),
        new Rect(150, 75, 40, 25)
    };

    /// <summary>
    /// Indexed by menu id, so entry 1 sits beside addRects[0]; the header uses only x, y and width
    /// with a fixed 25-pixel height, while height sets the open list's visible size.
    /// </summary>
    Rect[] dropDownRects = {
        new Rect(210, 0, 300, 300),
        new Rect(200, 0, 300, 300),        
        new Rect(200, 25, 300, 300),
        new Rect(200, 50, 300, 300),
        new Rect(200, 75, 300, 300),
    };

    Rect gotoTesterRect = new Rect(0, 0, 150, 25);

    bool isTiledSpriteSelected = false;
    /// <summary>
    /// For each object group, the index of the most recently added object in its spawnedObjects
    /// list.
    /// </summary>
    public int[] selectedIndex;

    public int lastClickedIndex = 0;

    Vector3 mouseClickedPos;
    Vector3 mouseClickedLastPos;

    /// <summary>
    /// The arrays are allocated before any OnGUI call because OnGUIComboBoxes and the Add buttons
    /// index them directly.
    /// </summary>
    void Awake() {
        scrollViewVector = new Vector2[5];
        show = new bool[5];
        indexNumber = new int[5];
        selectedLabel = new string[5];
        selectedIndex = new int[4];
        spawnedObjects = new List<List<GameObject>>();
        platforms = new List<GameObject>();
        enemies = new List<GameObject>();
        collectibles = new List<GameObject>();
        obstacles = new List<GameObject>();

        spawnedObjects.Add(platforms);
        spawnedObjects.Add(enemies);
        spawnedObjects.Add(collectibles);
        spawnedObjects.Add(obstacles);
    }

    /// <summary>
    /// The asset, platform, enemy and collectible folders must each hold at least one matching
    /// file, or the [0] lookups at the end throw.
    /// </summary>
    void Start() {
        AssignItemsToList(ref assetsMenuList, dataAssetPath, "asset");

        AssignItemsToList(ref platformMenuList, elementsPath + platformPath, "prefab");
        for(int i=0; i<platformMenuList.Count; i++) {
            // Turns a file name into an enum name: for PlatformBase-00-07.prefab, the two
            // characters after the 16-character prefix are 07, parsed as 7 and shown as the name
            // of PlatformNames value 7; a non-digit pair makes int.Parse throw FormatException.
            platformMenuList[i] = ((PlatformNames)int.Parse(platformMenuList[i].Substring("PlatformBase-xx-".Length, 2))).ToString();
        }

        AssignItemsToList(ref enemyMenuList, elementsPath + enemyPath, "prefab");
        for(int i = 0; i < enemyMenuList.Count; i++) {
            // Same scheme with the 9-character Enemy-xx- prefix, so Enemy-00-03.prefab yields the
            // name of EnemyTypes value 3.
            enemyMenuList[i] = ((EnemyTypes)int.Parse(enemyMenuList[i].Substring("Enemy-xx-".Length, 2))).ToString();
        }

        AssignItemsToList(ref collectibleMenuList, elementsPath + collectiblePath, "prefab");
        for(int i = 0; i < collectibleMenuList.Count; i++) {
            // Gear files have a 5-character prefix, so Gear-12.prefab yields the name of
            // CollectibleType value 12.
            collectibleMenuList[i] = ((CollectibleType)int.Parse(collectibleMenuList[i].Substring("Gear-".Length, 2))).ToString();
        }

        // Obstacle names keep their .prefab extension.
        AssignItemsToList(ref obstacleMenuList, elementsPath + obstaclePath, "prefab");

        // Labels start at each menu's first entry, matching indexNumber's initial 0.
        selectedLabel[0] = assetsMenuList[0];
        selectedLabel[1] = platformMenuList[0];
        selectedLabel[2] = enemyMenuList[0];
        selectedLabel[3] = collectibleMenuList[0];
    }

    void OnEnable() {
        GameplayEventsManager.onPlatformActiveStateChangedE += OnPlatformStateChanged;
    }

    void OnDisable() {
        GameplayEventsManager.onPlatformActiveStateChangedE -= OnPlatformStateChanged;
    }

    void HandleonSelectObjectE(GameObject obj) {
    }

    void HandleonResetObjectE() {
        if(isTiledSpriteSelected) {
            ScreenPrinter.Log("WASD disabled!", true);
        }
        isTiledSpriteSelected = false;
    }

    /// <summary>
    /// Only a platform turning active is handled; when one turns inactive, thePlatform and the
    /// lists keep their last contents.
    /// </summary>
    void OnPlatformStateChanged(bool isActive, GameObject obj) {
        if(isActive) {
            thePlatform = obj;

            // GetComponentsInChildren also checks the platform root itself and skips inactive
            // children.
            platforms = new List<GameObject>();
            PlatformBase[] platformBases = thePlatform.GetComponentsInChildren<PlatformBase>();
            for(int i=0; i<platformBases.Length; i++) {
                platforms.Add(platformBases[i].gameObject);
            }

            enemies = new List<GameObject>();
            Enemy[] enemyBases = thePlatform.GetComponentsInChildren<Enemy>();
            for(int i = 0; i < enemyBases.Length; i++) {
                enemies.Add(enemyBases[i].gameObject);
            }

            collectibles = new List<GameObject>();
            CollectibleEditorBase[] collectibleBase = thePlatform.GetComponentsInChildren<CollectibleEditorBase>();
            for(int i = 0; i < collectibleBase.Length; i++) {
                collectibles.Add(collectibleBase[i].gameObject);
            }
            // Tiled collectibles go after the regular ones in the same list, so their indices
            // follow on.
            CollectibleTiledEditorBase[] tiledCollectibleBase = thePlatform.GetComponentsInChildren<CollectibleTiledEditorBase>();
            for(int i = 0; i < tiledCollectibleBase.Length; i++) {
                collectibles.Add(tiledCollectibleBase[i].gameObject);
            }

            // Obstacles are not scanned, so this group starts empty on every platform change.
            obstacles = new List<GameObject>();

            // Rebuilt from the new list objects so that spawnedObjects[i] and the named lists stay
            // the same instances.
            spawnedObjects = new List<List<GameObject>>();
            spawnedObjects.Add(platforms);
            spawnedObjects.Add(enemies);
            spawnedObjects.Add(collectibles);
            spawnedObjects.Add(obstacles);

            // The camera moves only when the platform has at least one PlatformBase; it glides to
            // that object's x and y over 0.5 seconds and keeps its own z.
            if(spawnedObjects.Count > 0 && spawnedObjects[0].Count > 0) {
                GameObject firstPlatform = spawnedObjects[0][0];
                iTween.MoveTo(gameCamera, iTween.Hash("x", firstPlatform.transform.position.x, "y", firstPlatform.transform.position.y, "time", 0.5f));
            }
        }
    }

    /// <summary>
    /// ref is needed because the method assigns a new list to the caller's field. Only the folder's
    /// top level is read, and a missing folder makes GetFiles throw DirectoryNotFoundException. The
    /// extension test is a case-sensitive string compare, so .PREFAB would not match, and names are
    /// stored with their extension.
    /// </summary>
    void AssignItemsToList(ref List<string> theList, string path, string extension) {
        theList = new List<string>();
        DirectoryInfo directory = new DirectoryInfo(path);
        FileInfo[] files = directory.GetFiles();
        for(int i = 0; i < files.Length; i++) {
            if(files[i].Extension == "." + extension) {
                theList.Add(files[i].Name);
            }
        }
    }

    /// <summary>
    /// Camera movement is not scaled by deltaTime, so panning runs faster at higher frame rates.
    /// </summary>
    void Update() {
        Vector3 cameraMovement = Vector3.zero;
        if(Input.GetKeyDown(KeyCode.Mouse0)) {
            // The press position becomes the drag anchor for the following held frames.
            mouseClickedPos = Input.mousePosition;
        }

        if(Input.GetKey(KeyCode.Mouse0)) {
            // Any movement since the anchor pans the camera opposite to the drag, then the anchor
            // moves to the current position so each frame counts only new movement; dragging 20
            // pixels right gives (-20, 0, 0), scaled below to -1 unit on x.
            if(Mathf.Abs((mouseClickedPos - Input.mousePosition).magnitude) > 0) {
                cameraMovement += -(Input.mousePosition - mouseClickedPos);
                mouseClickedPos = Input.mousePosition;
            }
        }

        // Keys overwrite, rather than add to, the drag on their axis; if both keys of a pair are
        // held, the later check wins, so PageDown beats Delete and Home beats End.
        if(Input.GetKey(KeyCode.Delete)) {
            cameraMovement.x = -1;
        }
        if(Input.GetKey(KeyCode.PageDown)) {
            cameraMovement.x = 1;
        }
        if(Input.GetKey(KeyCode.End)) {
            cameraMovement.y = -1;
        }
        if(Input.GetKey(KeyCode.Home)) {
            cameraMovement.y = 1;
        }

        if(cameraMovement != Vector3.zero) {
            Vector3 cameraPos = gameCamera.transform.position;
            // One unit of movement is 0.05 world units, so each frame with a key held moves the
            // camera 0.05.
            cameraPos += cameraMovement * 0.05f;
            gameCamera.transform.position = cameraPos;
        }
    }

    void OnDrawGizmos() {
    }

    /// <summary>
    /// Menu id i + 1 belongs to Add button i, which is why selectedLabel is read at i + 1 below.
    /// </summary>
    void OnGUI() {
        OnGUIComboBoxes(1, platformMenuList);
        OnGUIComboBoxes(2, enemyMenuList);
        OnGUIComboBoxes(3, collectibleMenuList);
        
        for(int i=0; i<3; i++) {
            if(GUI.Button(addRects[i], "Add")) {
                string prefabName = string.Empty;
                string path = platformPath;

                switch(i) {
                    case 0:
                        // Rebuilds a file name from the selected label: if the label is the name
                        // of PlatformNames value 7, Enum.Parse gives 7, padded to 07, so
                        // PlatformBase-00-07 is loaded from PlatformBases under Resources.
                        prefabName = "PlatformBase-00-" + ((int)System.Enum.Parse(typeof(PlatformNames), selectedLabel[i + 1])).ToString().PadLeft(2, '0');
                        path = platformPath;
                        break;
                    case 1:
                        prefabName = "Enemy-00-" + ((int)System.Enum.Parse(typeof(EnemyTypes), selectedLabel[i + 1])).ToString().PadLeft(2, '0');
                        path = enemyPath;
                        break;
                    case 2:
                        prefabName = "Gear-" + ((int)System.Enum.Parse(typeof(CollectibleType), selectedLabel[i + 1])).ToString().PadLeft(2, '0');
                        path = collectiblePath;
                        break;
                    case 3:
                        prefabName = selectedLabel[i + 1].Substring(0, selectedLabel[i + 1].Length - ".prefab".Length);
                        path = obstaclePath;
                        break;
                }
                TADebug.Log(DebugFeature.GAMEPLAY, path + "/" + prefabName);
                // A missing resource makes Instantiate throw, and thePlatform must already be set
                // by the platform event or by assignment, or the parenting line throws.
                GameObject addedObject = (GameObject)Instantiate(Resources.Load(path + "/" + prefabName), new Vector3(10, 10, 0), Quaternion.identity);
                addedObject.transform.parent = thePlatform.transform;
                switch(i) {
                    case 0:
                        platforms.Add(addedObject);
                        break;
                    case 1:
                        // Enemies keep their prefab's x and z rotation but are turned to -90
                        // degrees about y.
                        Vector3 newEnemyRotation = addedObject.transform.rotation.eulerAngles;
                        newEnemyRotation.y = -90;
                        addedObject.transform.rotation = Quaternion.Euler(newEnemyRotation);
                        enemies.Add(addedObject);
                        break;
                    case 2:
                        collectibles.Add(addedObject);
                        break;
                    case 3:
                        obstacles.Add(addedObject);
                        break;
                }
                lastClickedIndex = i;
                // The new object is the last entry of its group, so its index is the count minus
                // one; this relies on spawnedObjects[i] being the very list just added to.
                selectedIndex[i] = spawnedObjects[i].Count - 1;

                iTween.MoveTo(gameCamera, iTween.Hash("x", addedObject.transform.position.x, "y", addedObject.transform.position.y, "time", 0.5f));
            }
        }

        if(GUI.Button(gotoTesterRect, "Go To Level Tester")) {
            // Application.LoadLevel replaces the scene, so objects here that are not marked to
            // persist, including added ones, are destroyed.
            Application.LoadLevel("EditorLevelTester");
        }
    }

    /// <summary>
    /// A blank header button toggles the list open or shut, with the current label drawn over it.
    /// When open, the list appears to the right of the header as a scroll view whose content is 25
    /// pixels per entry but at least the rect's height; 20 entries give 500 pixels, over the
    /// 300-pixel view, so it scrolls. Picking a row closes the list and stores its index and text.
    /// </summary>
    void OnGUIComboBoxes(int id, List<string> menuList) {
        if(GUI.Button(new Rect(dropDownRects[id].x, dropDownRects[id].y, dropDownRects[id].width, 25), string.Empty)) {
            if(!show[id]) {
                show[id] = true;
            }
            else {
                show[id] = false;
            }
        }

        if(show[id]) {
            scrollViewVector[id] = GUI.BeginScrollView(
                new Rect(dropDownRects[id].x + dropDownRects[id].width, dropDownRects[id].y, dropDownRects[id].width, dropDownRects[id].height), 
                scrollViewVector[id],
                new Rect(0, 0, dropDownRects[id].width, Mathf.Max(dropDownRects[id].height, menuList.Count * 25))
            );
            GUI.Box(new Rect(0, 0, dropDownRects[id].width, Mathf.Max(dropDownRects[id].height, menuList.Count * 25)), string.Empty);
            for(int i = 0; i < menuList.Count; i++) {
                // The blank button catches the click, and the label drawn after it supplies the
                // text, indented 5 pixels.
                if(GUI.Button(new Rect(0, i * 25, dropDownRects[id].height, 25), string.Empty)) {
                    show[id] = false;
                    indexNumber[id] = i;
                    selectedLabel[id] = menuList[i];
                }
                GUI.Label(new Rect(5, i * 25, dropDownRects[id].height, 25), menuList[i]);
            }
            GUI.EndScrollView();
        }
        else {
            // When closed, the header shows the entry at indexNumber, which starts at 0, so an
            // empty menu throws here.
            GUI.Label(new Rect(dropDownRects[id].x + 5, dropDownRects[id].y, dropDownRects[id].width, 25), menuList[indexNumber[id]]);
        }
    }

    void PingPongObject(GameObject obj) {
        // Moves the object 0.5 units up and back with an ease-out curve, each leg lasting 0.5
        // seconds, and repeats until the tween is stopped.
        iTween.MoveBy(obj, iTween.Hash("y", 0.5f, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "looptype", iTween.LoopType.pingPong));
    }

}
