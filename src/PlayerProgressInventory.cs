using System.Collections.Generic;

/// <summary>
/// Owned armors, the equipped one (EquippedID indexes Armors) and the number of inventory slots.
/// </summary>
public class PlayerProgressInventory
{
	public List<ArmorInventoryItem> Armors { get; set; } = new List<ArmorInventoryItem>();
	public int EquippedID { get; set; }
	public int TotalInventorySlot { get; set; }

	public ArmorInventoryItem EquippedItem()
	{
		return Armors[EquippedID];
	}

	/// <summary>The most recently added armor.</summary>
	public ArmorInventoryItem GetLastItem()
	{
		return Armors[Armors.Count - 1];
	}

	/// <summary>
	/// Equips the armor at index and raises GameplayEventsManager.onPlayerArmorEquippedE with the weapon flag.
	/// </summary>
	public void EquipFromInventory(int index, bool isWeaponEquipped)
	{
		EquippedID = index;
		TADebug.Log(DebugFeature.INVENTORY, "Equipped " + EquippedItem().EquipData().equipName + " (slot " + index + ")");
		GameplayEventsManager.OnPlayerArmorEquipped(EquippedItem(), isWeaponEquipped);
	}

	/// <summary>
	/// Adds a new armor at the end (equipped at once when equip is true) and refreshes the inventory views.
	/// </summary>
	public void AddInventory(int armorID, bool equip, int level, float levelPercent)
	{
		Armors.Add(new ArmorInventoryItem(armorID, level, levelPercent));
		TADebug.Log(DebugFeature.INVENTORY, "Added " + GetLastItem().EquipData().equipName);
		if (equip)
			EquipFromInventory(Armors.Count - 1, true);
		PlayerEventsManager.OnRefreshInventory();
	}

	/// <summary>One more inventory slot.</summary>
	public void AddExtraInventory()
	{
		TotalInventorySlot++;
	}
}
