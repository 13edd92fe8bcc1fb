/// <summary>
/// The player's level and the share (0 to 1) of the way to the next one.
/// </summary>
public class PlayerLevelInfo
{
	public int Level { get; set; }
	public float Percent { get; set; }
}
