using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The drone list of the tech boost window: one drone may be chosen, and it is used when the run
/// launches.
/// </summary>
public class TechDroneController : MonoBehaviour
{
	public List<string> Drones = new List<string>();
	public int SelectedIndex = -1;
	public string UsedDrone;
	public Text txtList;

	public void SelectDrone(int index)
	{
		SelectedIndex = SelectedIndex == index ? -1 : index;
		RefreshList();
	}

	/// <summary>Lists the drones, the chosen one marked.</summary>
	public void RefreshList()
	{
		if (SelectedIndex >= Drones.Count)
			SelectedIndex = -1;
		string list = string.Empty;
		for (int i = 0; i < Drones.Count; i++)
		{
			list += (i == SelectedIndex ? "> " : "  ") + Drones[i] + "\n";
		}
		txtList.text = list;
	}

	/// <summary>The chosen drone goes with the run; the choice is cleared.</summary>
	public void UseSelectedDrone()
	{
		UsedDrone = SelectedIndex >= 0 && SelectedIndex < Drones.Count ? Drones[SelectedIndex] : null;
		if (UsedDrone != null)
			TADebug.Log(DebugFeature.GAMEPLAY, "Drone used: " + UsedDrone);
		SelectedIndex = -1;
	}
}
