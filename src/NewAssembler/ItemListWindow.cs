/*
 * Fills a list with one button per item name and routes clicks to delegates supplied by the
 * caller, so the same window serves each assembler state. Each Load destroys the previous buttons
 * and clears the load and random listeners before adding new ones, so only the last caller's
 * handlers fire.
 */
using UnityEngine;
using System.Collections.Generic;

namespace NewAssembler{
public class ItemListWindow : MonoBehaviour {
	
	public UnityEngine.UI.Button buttonPrefab;
	public UnityEngine.UI.Text clickedItem;
	public UnityEngine.UI.Button loadItemButton;
	public UnityEngine.UI.Button loadRandomButton;

	/// <summary>
	/// Buttons made by the latest Load; the next Load destroys them.
	/// </summary>
	private List<UnityEngine.UI.Button> buttons;
	
	void OnEnable(){
		clickedItem.text = "Please Select Item!"; 
	}
	
	public List<string> LoadFromFiles(string filePath, string fileExtension, ButtonClickStringDelegate delegateItemClicked, ButtonClickVoidDelegate delegateLoadClicked, ButtonClickListStringDelegate delegateRandomClicked, ButtonClickIntDelegate delegateIntClicked){
		// Returns the names it shows so callers can keep them.
		List<string> list = GameUtility.GetFileNames (filePath, fileExtension);
		Load (list, delegateItemClicked, delegateLoadClicked, delegateRandomClicked, delegateIntClicked);
		return list;
	}
	
	public void Load(List<string> itemList, ButtonClickStringDelegate delegateItemClicked, ButtonClickVoidDelegate delegateLoadClicked, ButtonClickListStringDelegate delegateRandomClicked, ButtonClickIntDelegate delegateIntClicked){
		// create buttons
		ResetAllButtons ();
		
		RectTransform parentRect = transform.FindChild ("List/Buttons Parent").GetComponent<RectTransform> ();
		// Height grows 30 per item: 5 items give 150, matching buttons placed at y 0, -30, down to
		// -120.
		parentRect.sizeDelta = new Vector2(250, 30*itemList.Count);
		
		buttons = new List<UnityEngine.UI.Button> ();
		for(int i = 0; i < itemList.Count; i ++){
			UnityEngine.UI.Button button = Instantiate(buttonPrefab);
			button.transform.SetParent(parentRect);
			button.transform.localPosition = new Vector3(0, -30*i, 0);
			
			// Per-iteration copies, so each button's lambdas report its own name and index.
			string fileName = itemList[i];
			int index = i;
			button.GetComponentInChildren<UnityEngine.UI.Text>().text = fileName;
			button.onClick.AddListener(()=>{delegateItemClicked(fileName);});
			// The int callback is optional; the assembling state's element list passes null.
			if(delegateIntClicked != null){
				button.onClick.AddListener(()=>{delegateIntClicked(index);});
			}
			// Added last, so the caller's handlers run before the selected label updates.
			button.onClick.AddListener(()=>{OnButtonClicked(fileName);});
			buttons.Add(button);
		}
		
		loadItemButton.onClick.RemoveAllListeners ();
		loadRandomButton.onClick.RemoveAllListeners ();
		loadItemButton.onClick.AddListener (()=>{delegateLoadClicked();});
		// The random button receives the whole list given to this Load.
		loadRandomButton.onClick.AddListener (()=>{delegateRandomClicked(itemList);});
	}
	
	void ResetAllButtons(){
		if (buttons != null && buttons.Count > 0) {
			for (int i = buttons.Count-1; i >= 0; i -- ) {
				buttons [i].onClick.RemoveAllListeners ();
				Destroy (buttons [i].gameObject);
			}
		}		
	}
	
	// Actions
	void OnButtonClicked(string fileName){
		clickedItem.text = fileName;
	}

	// Delegates
	public delegate void ButtonClickStringDelegate(string itemName);
	public delegate void ButtonClickVoidDelegate();
	public delegate void ButtonClickListStringDelegate(List<string> itemList);
	public delegate void ButtonClickIntDelegate(int index);
	
}

}
