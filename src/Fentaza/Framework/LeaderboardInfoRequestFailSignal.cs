using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when the leaderboard information request failed.
	/// </summary>
	public class LeaderboardInfoRequestFailSignal : Signal {}
}
