/// <summary>
/// Batteries: each run spends one (BatteryManager.UseBattery).
/// </summary>
public class PlayerProgressBattery
{
	public int TotalBattery { get; set; }
}
