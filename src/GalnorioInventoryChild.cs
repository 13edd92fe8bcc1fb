using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One inventory slot of the armory: the armor at ItemInventoryIndex of the player's inventory (or
/// empty), with a mark when it is equipped and another when it is chosen for fusion.
/// </summary>
public class GalnorioInventoryChild : MonoBehaviour
{
	public Image ArmorIcon;
	public Text txtLevel;
	public Image EquippedMark;
	public Image SelectedMark;

	public ArmorInventoryItem ArmorItem;
	public int ItemInventoryIndex;
	public InventoryItemState State;

	/// <summary>Shows the armor at that inventory index; an index past the owned armors is empty.</summary>
	public void SetChild(int index)
	{
		PlayerProgressInventory inventory = PlayerProgress.Instance.Inventory;
		if (index >= inventory.Armors.Count)
		{
			SetEmpty(index);
			return;
		}
		ItemInventoryIndex = index;
		ArmorItem = inventory.Armors[index];
		ArmorIcon.sprite = SpriteLoader.GetArmorIcon(ArmorItem);
		ArmorIcon.gameObject.SetActive(true);
		txtLevel.text = "Lv " + ArmorItem.xpLevel.level;
		if (index == inventory.EquippedID)
			SetAsEquiped();
		else
			UnselectItem();
	}

	public void SetEmpty(int index)
	{
		ItemInventoryIndex = index;
		ArmorItem = null;
		ArmorIcon.gameObject.SetActive(false);
		txtLevel.text = string.Empty;
		UnselectItem();
	}

	public void SetAsEquiped()
	{
		SetState(InventoryItemState.Equiped);
	}

	/// <summary>Marks the slot as given to a fusion slot.</summary>
	public void SetAsSelected()
	{
		SetState(InventoryItemState.SelectedForSacrifice);
	}

	public void UnselectItem()
	{
		SetState(InventoryItemState.Default);
	}

	void SetState(InventoryItemState state)
	{
		State = state;
		EquippedMark.gameObject.SetActive(state == InventoryItemState.Equiped);
		SelectedMark.gameObject.SetActive(state == InventoryItemState.SelectedForSacrifice);
	}
}
