using UnityEngine;

/// <summary>
/// Spends the batteries a run costs (PlayerProgress.Battery).
/// </summary>
public class BatteryManager : MonoBehaviour
{
	public static BatteryManager Instance { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	/// <summary>Spends one battery, if there is one.</summary>
	public void UseBattery()
	{
		PlayerProgressBattery battery = PlayerProgress.Instance.Battery;
		if (battery.TotalBattery > 0)
			battery.TotalBattery--;
		TADebug.Log(DebugFeature.GAME_DATA, "Battery used, " + battery.TotalBattery + " left");
	}
}
