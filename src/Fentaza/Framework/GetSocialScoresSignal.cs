using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Requests the scores of the player's friends on a leaderboard.
	/// </summary>
	public class GetSocialScoresSignal : Signal<LeaderboardRequestModel> {}
}
