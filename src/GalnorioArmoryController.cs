/*
 * Drives the armory screen. Three tabs switch between a details panel, an armor-upgrade panel and
 * a core-upgrade panel, and mState records which tab is open and decides what a slot click does.
 * The slot strip under ListParent grows to TotalInventorySlot entries built from ChildPrefab, and
 * RefreshInventory fills each slot from the player's armor list or marks it empty. In the
 * information tab a click equips that armor and moves the equipped mark from lastIndex to the
 * clicked slot; in the armor-upgrade tab the clicked slot is handed to the upgrader. Handlers are
 * attached in OnEnable and removed in OnDisable, so an inactive controller ignores inventory
 * refreshes and post-upgrade armor changes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using UnityEngine.UI;

/// <summary>
/// OnChildClick acts only on INFORMATION and ARMOR_UPGRADE; in CORE_UPGRADE a slot click does
/// nothing past its range check.
/// </summary>
public enum ArmoryState
{
    INFORMATION,
    ARMOR_UPGRADE,
    CORE_UPGRADE
}

public class GalnorioArmoryController : MonoBehaviour
{
    public bool isDisableOnStart = false;
    public GameObject ArmoryLayer;
    public ArmoryState mState = ArmoryState.INFORMATION;

    public GalnorioArmoryDetails ArmoryDetails;
    public GalnorioArmorUpgrade mArmorUpgrader;
    public GameObject CoreUpgrades;

    public List<GalnorioInventoryChild> ChildList;
    /// <summary>
    /// Inventory index of the slot currently marked as equipped. OnChildClick indexes ChildList
    /// with it to unmark the old slot, so it must stay below ChildList.Count.
    /// </summary>
    private int lastIndex;

    public RectTransform ListParent;
    public GameObject ChildPrefab;
    public Vector2 ScrollSize;
    public Vector2 ChildSize;
    public Vector2 Offset;

    public Image Tab1;
    public Image Tab2;
    public Image Tab3;
    public Color ActiveTabColor;
    public Color DeavtiveTabColor;

    void OnEnable()
    {
        PlayerEventsManager.onRefreshInventoryHandlerE += RefreshInventory;
        // After an upgrade, the changed armor goes through OnChildClick, so it acts like a click
        // on that index in whichever tab is open.
        GalnorioEvent.OnChangeArmorAfterUpgradeE += OnChildClick;
    }

    void OnDisable()
    {
        PlayerEventsManager.onRefreshInventoryHandlerE -= RefreshInventory;
        GalnorioEvent.OnChangeArmorAfterUpgradeE -= OnChildClick;
    }

    /// <summary>
    /// Returns to the information tab using the stored lastIndex rather than rereading EquippedID
    /// as UpdateViewDetails does, and does not call RefreshIndicator.
    /// </summary>
    public void OnBackToMenu()
    {
        mArmorUpgrader.gameObject.SetActive(false);
        CoreUpgrades.SetActive(false);
        ArmoryDetails.gameObject.SetActive(true);
        ArmoryDetails.SetDetails(lastIndex);
        // Scrolls the slot strip back to its start.
        ListParent.localPosition = Vector3.zero;
        UpdateTabColor(0);
        mState = ArmoryState.INFORMATION;
    }

    /// <summary>
    /// Tab numbers 0, 1 and 2 map to Tab1, Tab2 and Tab3; any other number leaves all colors
    /// unchanged.
    /// </summary>
    private void UpdateTabColor(int tabNumber)
    {
        switch (tabNumber)
        {
            case 0:
                Tab1.color = ActiveTabColor;
                Tab2.color = DeavtiveTabColor;
                Tab3.color = DeavtiveTabColor;
                break;
            case 1:
                Tab1.color = DeavtiveTabColor;
                Tab2.color = ActiveTabColor;
                Tab3.color = DeavtiveTabColor;
                break;
            case 2:
                Tab1.color = DeavtiveTabColor;
                Tab2.color = DeavtiveTabColor;
                Tab3.color = ActiveTabColor;
                break;

        }
    }

    public void OnTabArmoryDetails()
    {
        GalnorioAudio.OnTabWindow();
        UpdateViewDetails();
    }

    /// <summary>
    /// Rereads the equipped ID from the saved inventory, so the details panel and the equipped
    /// marks match progress even if lastIndex has drifted.
    /// </summary>
    void UpdateViewDetails()
    {
        UpdateTabColor(0);
        lastIndex = PlayerProgress.Instance.Inventory.EquippedID;
        mState = ArmoryState.INFORMATION;
        HideAll();
        ArmoryDetails.gameObject.SetActive(true);
        ArmoryDetails.SetDetails(lastIndex);
        ListParent.localPosition = Vector3.zero;
        RefreshIndicator();
    }

    public void OnTabArmorUpgrade()
    {
        GalnorioAudio.OnTabWindow();
        UpdateTabColor(1);
        mState = ArmoryState.ARMOR_UPGRADE;
        HideAll();
        mArmorUpgrader.gameObject.SetActive(true);
    }

    public void OnTabCoreUpgrade()
    {
        GalnorioAudio.OnTabWindow();
        UpdateTabColor(2);
        mState = ArmoryState.CORE_UPGRADE;
        HideAll();
        ArmoryDetails.gameObject.SetActive(false);
        CoreUpgrades.SetActive(true);
    }
    
    private void HideAll()
    {
        ArmoryDetails.gameObject.SetActive(false);
        mArmorUpgrader.gameObject.SetActive(false);
        CoreUpgrades.SetActive(false);
    }

	/// <summary>
	/// Slots are built before UpdateViewDetails, because RefreshIndicator only marks entries
	/// already in ChildList.
	/// </summary>
	void Start () {
        InitSlot();
        if (isDisableOnStart)
            ArmoryLayer.SetActive(false);
        UpdateViewDetails();

    }

    public void TempAddSlot()
    {
        InitDialog_AddInventory();
    }

    /// <summary>
    /// The dialog handlers are attached here and removed only in AddInventory_Hide, so each
    /// confirmation gets a single pair of subscriptions as long as the dialog raises its hide event
    /// after the choice.
    /// </summary>
    void InitDialog_AddInventory()
    {
        FreedomDialog.Instance.SetDialog(FreedomDialogType.YES_NO_DIALOG, SystemMessageNames.confirm_add_inventory_slot);
        FreedomDialog.OnDialogYesE += AddInventory_Yes;
        FreedomDialog.OnHideDialogWindowE += AddInventory_Hide;
    }

    void AddInventory_Yes()
    {
        PositiveAddSlot();
    }

    void AddInventory_Hide()
    {
        FreedomDialog.OnDialogYesE -= AddInventory_Yes;
        FreedomDialog.OnHideDialogWindowE -= AddInventory_Hide;
    
    }

    /// <summary>
    /// After the inventory grows, InitSlot widens the strip and creates the child for the new slot.
    /// </summary>
    void PositiveAddSlot()
    {
        PlayerProgress.Instance.Inventory.AddExtraInventory();
        InitSlot();
    }

    void InitSlot()
    {
        int count = PlayerProgress.Instance.Inventory.TotalInventorySlot;

        // Strip width includes a 20-unit margin. For example, 10 slots with ChildSize.x 100 and
        // Offset.x 10 give 20 + (1000 + 100) = 1120.
        ScrollSize.x = 20 + Mathf.Abs(count * ChildSize.x + count * Offset.x);

        ListParent.sizeDelta = ScrollSize;

        // Only indexes past the current ChildList.Count get a new child. Existing children are
        // reused, and the list never shrinks when the count drops.
        for (int i = 0; i < count; i++)
        {
            if (i >= ChildList.Count)
            {
                GenerateSlot(i);
            }
        }

        RefreshInventory();
    }

    /// <summary>
    /// After reparenting, scale, position and rotation are reset so every new slot sits at identity
    /// relative to ListParent.
    /// </summary>
    void GenerateSlot(int index)
    {
        GameObject tempChild;
        tempChild = Instantiate(ChildPrefab);
        tempChild.transform.SetParent(ListParent.transform);
        tempChild.GetComponent<RectTransform>().localScale = Vector3.one;
        tempChild.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        tempChild.GetComponent<RectTransform>().localRotation = Quaternion.Euler(Vector3.zero);
        GalnorioInventoryChild inventoryChild = tempChild.GetComponent<GalnorioInventoryChild>();
        ChildList.Add(inventoryChild);
        tempChild.name = "Child" + index;

        // The lambda reads inventoryChild.ItemInventoryIndex at click time, so it uses whatever index
        // SetChild last gave the child.
        tempChild.GetComponent<Button>().onClick.AddListener(() => OnChildClick(inventoryChild.ItemInventoryIndex));
    }

    /// <summary>
    /// Slot i shows armor i when one exists, so slot index and inventory index always match one to
    /// one.
    /// </summary>
    public void RefreshInventory()
    {
        TADebug.LogWarning(DebugFeature.UI, "RefreshInventory Called");

        for (int i = 0; i < ChildList.Count; i++)
        {
            if (i < PlayerProgress.Instance.Inventory.Armors.Count)
            {
                ChildList[i].SetChild(i);
            }
            else
            {
                ChildList[i].SetEmpty(i);
            }
        }

    }

    /// <summary>
    /// Slots beyond the armor count are left in their current state.
    /// </summary>
    public void RefreshIndicator()
    {
        for (int i = 0; i < ChildList.Count; i++)
        {
            if (i < PlayerProgress.Instance.Inventory.Armors.Count)
            {
                if (i != PlayerProgress.Instance.Inventory.EquippedID)
                {
                    ChildList[i].UnselectItem();
                }
                else
                {
                    ChildList[i].SetAsEquiped();
                }
            }
        }
    }

    public void OnChildClick(int ItemInventoryIndex)
    {
        GalnorioAudio.OnItemSelected();

        TADebug.LogWarning(DebugFeature.UI, "ItemInventoryIndex Clicked " + ItemInventoryIndex);

        // Clicks on empty slots stop here, which also keeps the Armors and ChildList lookups below
        // in range.
        if (ItemInventoryIndex >= PlayerProgress.Instance.Inventory.Armors.Count)
            return;

        switch (mState)
        {
            case ArmoryState.INFORMATION:
                if (ItemInventoryIndex < PlayerProgress.Instance.Inventory.Armors.Count)
                {
                    ArmoryDetails.SetDetails(ItemInventoryIndex);
                    // In the information tab, a click equips the armor immediately as well as
                    // showing its details.
                    PlayerProgress.Instance.Inventory.EquipFromInventory(ItemInventoryIndex, true);

                    // Clicking the already-equipped slot skips re-marking it.
                    if (ItemInventoryIndex != lastIndex)
                    {
                        ChildList[ItemInventoryIndex].SetAsEquiped();
                        ChildList[lastIndex].UnselectItem();
                    }
                    
                    lastIndex = ItemInventoryIndex;
                }
                break;
            case ArmoryState.ARMOR_UPGRADE:
                // In the upgrade tab nothing is equipped; the slot itself is passed to the
                // upgrader.
                mArmorUpgrader.AddItem(ChildList[ItemInventoryIndex]);
                break;
        }
    }

    
}
