using System;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Submits a score to a leaderboard; the callback tells whether it was stored.
	/// </summary>
	public class SubmitScoreSignal : Signal<string, int, Action<bool>> {}
}
