namespace Fentaza.Framework
{
	/// <summary>
	/// One row of the leaderboard view: the player's name and score, and the match against them
	/// (null on plain score rows and on the player's own row).
	/// </summary>
	public class UILeaderboardItemModel
	{
		public UILeaderboardItemModel (TTScoreModel score) : this (score, null)
		{
		}

		public UILeaderboardItemModel (TTScoreModel score, TTMatchModel match)
		{
			Score = score;
			Match = match;
		}

		#region Properties
		public TTScoreModel Score {
			get;
			private set;
		}

		public TTMatchModel Match {
			get;
			private set;
		}

		/// <summary>
		/// 1-based position in the list shown; 0 until the view numbers its rows (the repository
		/// builds the rows in the backend's score order).
		/// </summary>
		public int Rank {
			get;
			set;
		}

		public string PlayerName {
			get { return Score.Player != null ? Score.Player.Name : string.Empty; }
		}

		public int Value {
			get { return Score.Score; }
		}
		#endregion

		public override string ToString ()
		{
			return string.Format ("[UILeaderboardItemModel: Rank={0}, PlayerName={1}, Value={2}, Match={3}]", Rank, PlayerName, Value, Match);
		}
	}
}
