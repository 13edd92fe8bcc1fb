/*
 * CheatType reuses GEAR, MINERAL and POWERUP values, so renumbering these changes cheats.
 */
using System.Runtime.CompilerServices;

public enum CollectibleType
{
	GEAR,
	MINERAL,
	POWERUP,
	MISCELLANEOUS,
	CAMEO,
	HEALTH,
	/// <summary>
	/// Explicit 20 makes the following members 21 through 25.
	/// </summary>
	POWERUP_JETPACK = 20,
	POWERUP_MOTORBIKE,
	POWERUP_CANNON,
	POWERUP_GEAR_MAGNET,
	POWERUP_GEAR_UPGRADE,
	POWERUP_SHIELD,
	gear_tiled = 99
};
