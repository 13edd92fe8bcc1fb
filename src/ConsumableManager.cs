using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Boosts chosen for the next run: selectedItems are picked before the start, ConsumeAllItems moves them
/// to activeItems (in use for the run).
/// </summary>
public class ConsumableManager : MonoBehaviour
{
	public static ConsumableManager Instance { get; private set; }

	public List<ConsumableTypes> selectedItems = new List<ConsumableTypes>();
	public List<ConsumableTypes> activeItems = new List<ConsumableTypes>();

	void Awake()
	{
		Instance = this;
	}

	public void ConsumeAllItems()
	{
		activeItems = new List<ConsumableTypes>(selectedItems);
		selectedItems.Clear();
		TADebug.Log(DebugFeature.GAME_DATA, "Consumed " + activeItems.Count + " boosts");
	}
}
