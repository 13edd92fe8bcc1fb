using System.Collections.Generic;

namespace Fentaza.Framework
{
	/// <summary>
	/// The current leaderboard and its scores, and the rows built from them for the view.
	/// </summary>
	public interface ITTLeaderboardRepositoryModel
	{
		string LeaderboardId { get; set; }
		List<TTScoreModel> Scores { get; }

		void SetLeaderboardInformation(TTLeaderboardModel leaderboard);
		void AddScores(List<TTScoreModel> scores);
		List<UILeaderboardItemModel> GenerateScoreLeaderboardItems();
		List<UILeaderboardItemModel> GenerateMatchmakingLeaderboardItems();
	}
}
