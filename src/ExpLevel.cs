using System;

/// <summary>
/// An armor's experience: the level and the share (0 to 1) of the way to the next one.
/// A struct, so callers that change a copy (the details panel shows 99% at promote levels) leave the item alone.
/// </summary>
[Serializable]
public struct ExpLevel
{
	public int level;
	public float levelPercent;

	public ExpLevel(int level, float levelPercent)
	{
		this.level = level;
		this.levelPercent = levelPercent;
	}
}
