/// <summary>
/// The player's own progress: level and the level of each core upgrade (PlayerUpgradeTypes order).
/// </summary>
public class PlayerProgressPlayer
{
	public PlayerLevelInfo PlayerLevel { get; set; } = new PlayerLevelInfo();
	public int[] UpgradeLevels { get; set; } = new int[0];
}
