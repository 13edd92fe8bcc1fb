/// <summary>
/// Revive modes with explicit values: NORMAL 0, FREE 1, FORCED 2.
/// </summary>
public enum GameReviveMode
{
	NORMAL  = 0,
	FREE    = 1,
	FORCED  = 2
};
