using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Requests a leaderboard's information.
	/// </summary>
	public class GetLeaderboardInfoSignal : Signal<LeaderboardRequestModel> {}
}
