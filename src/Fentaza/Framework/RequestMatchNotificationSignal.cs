using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Requests the player's matches on a leaderboard.
	/// </summary>
	public class RequestMatchNotificationSignal : Signal<LeaderboardRequestModel> {}
}
