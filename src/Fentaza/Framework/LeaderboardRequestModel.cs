/*
 * Carries the leaderboard id and time frame for a score or info request. Both are set only in a
 * constructor, and the one-argument form uses AllTime.
 */
namespace Fentaza.Framework
{
	public class LeaderboardRequestModel
	{
		public LeaderboardRequestModel (string leaderboardId)
		{
			LeaderboardId = leaderboardId; 
			TimeFrame = TTLeaderboardTimeFrame.AllTime;
		}

		public LeaderboardRequestModel(string leaderboardId, TTLeaderboardTimeFrame timeFrame) {
			LeaderboardId = leaderboardId; 
			TimeFrame = timeFrame;
		}

		public string LeaderboardId {
			get;
			private set;
		}

		public TTLeaderboardTimeFrame TimeFrame {
			get;
			private set;
		}
	}
}
