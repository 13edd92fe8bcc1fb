using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when the leaderboard view's data could not be loaded.
	/// </summary>
	public class GetLeaderboardFailSignal : Signal {}
}
