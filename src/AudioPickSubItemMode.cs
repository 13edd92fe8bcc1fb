using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Values follow declaration order, so adding a mode anywhere but the end shifts the numbers of
/// every later mode.
/// </summary>
public enum AudioPickSubItemMode
{
	/// <summary>
	/// No picking will occur, and the whole audio type will be played at once.
	/// </summary>
	Disabled,

	/// <summary>
	/// A true random one of the audio items will be played.
	/// </summary>
	Random,

	/// <summary>
	/// Pick a random audio item, but don't repeat the same item.
	/// </summary>
	RandomNotSameTwice,

	/// <summary>
	/// Pick the corresponding audio item matching a sequence bucket.
	/// </summary>
	Sequence,

	SequenceWithRandomStart,

	AllSimultaneously,

	TwoSimultaneously,

	StartLoopSequenceWithFirst,

	RandomNotSameTwiceOddsEvens,
}
