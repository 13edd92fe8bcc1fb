using System.Collections.Generic;

namespace Fentaza.Framework
{
	/// <summary>
	/// The current leaderboard, its scores and the player's matches, and the rows built from them for the view.
	/// </summary>
	public interface ITTLeaderboardRepositoryModel
	{
		string LeaderboardId { get; set; }
		List<TTScoreModel> Scores { get; }

		void SetLeaderboardInformation(TTLeaderboardModel leaderboard);
		void AddScores(List<TTScoreModel> scores);
		void AddMatches(List<TTMatchModel> matches);
		List<UILeaderboardItemModel> GenerateScoreLeaderboardItems();
		List<UILeaderboardItemModel> GenerateMatchmakingLeaderboardItems();
	}
}
