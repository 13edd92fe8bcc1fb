using System.Runtime.CompilerServices;

/// <summary>
/// This is an indexing type that supports types of environments to fetch.
/// </summary>
public enum EnvironmentNames
{
	/// <summary>
	/// Themes take 0 to 9 in order.
	/// </summary>
	NEKOMIPOLIS,
	ANITOPIA,
	NEO_BATAVIA,
	BONGA_JUNGLE,
	GURAN_DESERT,
	BANYOU_MARINA,
	GRIM_CANYON,
	SKY_OF_DREAMS,
	STAR_FRONTIER,
	CARNIVAL_CITY,
	/// <summary>
	/// Set to 10 explicitly, right after the ten themes 0 to 9.
	/// </summary>
	RANDOM = 10,
}
