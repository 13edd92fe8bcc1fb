/// <summary>
/// Two buff holders, PLAYER and DRONE, implicitly numbered 0 and 1.
/// </summary>
public enum BuffHolder
{
	PLAYER,
	DRONE
}
