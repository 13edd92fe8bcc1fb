using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gives armors out of gashapons: a random armor among those GameDatabase lists for that gashapon.
/// </summary>
public class InventoryManager
{
	static InventoryManager instance;

	public static InventoryManager Instance
	{
		get
		{
			if (instance == null)
				instance = new InventoryManager();
			return instance;
		}
	}

	/// <summary>
	/// Draws an armor of the gashapon type and adds it to the inventory at level 1 (not equipped).
	/// </summary>
	public void AddInventoryByGashapon(GashaponType gashapon)
	{
		List<ArmorInventoryData> equipments = GameDatabase.Instance.equipments;
		List<int> pool = new List<int>();
		for (int i = 0; i < equipments.Count; i++)
			if (equipments[i].gashapons.Contains(gashapon))
				pool.Add(i);

		int armorID = pool[Random.Range(0, pool.Count)];
		TADebug.Log(DebugFeature.INVENTORY, gashapon + " gave armor " + armorID);
		PlayerProgress.Instance.Inventory.AddInventory(armorID, false, 1, 0f);
	}
}
