using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Requests the global scores of a leaderboard.
	/// </summary>
	public class GetGlobalScoresSignal : Signal<LeaderboardRequestModel> {}
}
