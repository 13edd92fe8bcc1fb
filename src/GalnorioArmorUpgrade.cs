using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The armor upgrade tab: the equipped armor is upgraded by fusing armors from the inventory into
/// it. Clicked slots go into the first free fuse slot (a second click takes them out); the exp bar
/// runs to the level the fused experience would give, and back when it is taken away or cancelled.
/// </summary>
public class GalnorioArmorUpgrade : MonoBehaviour
{
	public List<GalnorioFuseSlot> FuseSlots = new List<GalnorioFuseSlot>();
	public GalnorioExbBar ExpBar;

	public ArmorInventoryItem MainItem;
	/// <summary>Experience, in levels, of the armors in the fuse slots.</summary>
	public float TotalFusionExp;
	public ExpLevel FusedPreview;

	void OnEnable()
	{
		if (FuseSlots.Count == 0)
			FuseSlots.AddRange(GetComponentsInChildren<GalnorioFuseSlot>(true));
		MainItem = PlayerProgress.Instance.Inventory.EquippedItem();
		TotalFusionExp = 0f;
		FusedPreview = MainItem.xpLevel;
		ExpBar.SetMainExp(MainItem.xpLevel);
	}

	public void AddItem(GalnorioInventoryChild child)
	{
		// The upgraded armor itself and empty slots cannot be fused.
		if (child.ArmorItem == null || child.ItemInventoryIndex == PlayerProgress.Instance.Inventory.EquippedID)
			return;
		for (int i = 0; i < FuseSlots.Count; i++)
		{
			if (FuseSlots[i].isHaveItem && FuseSlots[i].CurrentItemIndex == child.ItemInventoryIndex)
			{
				RemoveItem(i);
				return;
			}
		}
		for (int i = 0; i < FuseSlots.Count; i++)
		{
			if (!FuseSlots[i].isHaveItem)
			{
				FuseSlots[i].SetItem(child);
				child.SetAsSelected();
				UpdatePreview();
				return;
			}
		}
		TADebug.LogWarning(DebugFeature.UI, "All fuse slots are full");
	}

	/// <summary>Takes the armor out of that fuse slot.</summary>
	public void RemoveItem(int slotIndex)
	{
		FuseSlots[slotIndex].ReleaseItem();
		UpdatePreview();
	}

	/// <summary>Empties every fuse slot; the bar goes straight back to the armor's own experience.</summary>
	public void OnCancelFuse()
	{
		for (int i = 0; i < FuseSlots.Count; i++)
		{
			FuseSlots[i].ReleaseItem();
		}
		TotalFusionExp = 0f;
		FusedPreview = MainItem.xpLevel;
		ExpBar.OnCancelFuse();
	}

	void UpdatePreview()
	{
		TotalFusionExp = 0f;
		for (int i = 0; i < FuseSlots.Count; i++)
		{
			if (FuseSlots[i].isHaveItem)
				TotalFusionExp += FuseSlots[i].SacExp;
		}
		float total = MainItem.xpLevel.level + MainItem.xpLevel.levelPercent + TotalFusionExp;
		FusedPreview = new ExpLevel((int)total, total - (int)total);
		ExpBar.FusionItem(FusedPreview);
	}
}
