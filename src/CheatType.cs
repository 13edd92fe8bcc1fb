/// <summary>
/// The first three values copy CollectibleType numbers 0, 1 and 2; ENVIRONMENT follows at 3.
/// </summary>
public enum CheatType
{
	/// <summary>
	/// currency (gears)
	/// </summary>
	GEARS = CollectibleType.GEAR,

	/// <summary>
	/// Cast from CollectibleType.MINERAL, so this is 1.
	/// </summary>
	MINERALS = CollectibleType.MINERAL,

	/// <summary>
	/// Carries POWERUP's number, 2, under the BATTERIES name.
	/// </summary>
	BATTERIES = CollectibleType.POWERUP,

	/// <summary>
	/// currently UI theme.
	/// </summary>
	ENVIRONMENT,

	ARMOR_GENERATOR,

	/// <summary>
	/// Deletes all player data.
	/// </summary>
	RESET_DATA,
    
    AGENT_POINT
};
