using System.Runtime.CompilerServices;

/// <summary>
/// Clip is 0 and Item is 1; a serialized number maps back by position.
/// </summary>
public enum AudioSubItemType
{
	/// <summary>
	/// The audio type is a resource clip.
	/// </summary>
	Clip,

	/// <summary>
	/// The audio type is a sub-chunk item.
	/// </summary>
	Item,
}
