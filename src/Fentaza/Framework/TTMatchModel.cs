namespace Fentaza.Framework
{
	/// <summary>
	/// A challenge between two players on a leaderboard. Winner holds the winner's ObjectID once
	/// the match is decided, and stays empty while it is open.
	/// </summary>
	public class TTMatchModel
	{
		public TTMatchModel ()
		{
			Winner = string.Empty;
		}

		#region Properties
		public string ObjectID {
			get;
			set;
		}

		public TTPlayerModel Attacker {
			get;
			set;
		}

		public TTPlayerModel Defender {
			get;
			set;
		}

		public string Winner {
			get;
			set;
		}

		/// <summary>
		/// The leaderboard the match is played on.
		/// </summary>
		public TTLeaderboardModel Leaderboard {
			get;
			private set;
		}
		#endregion

		public void UpdateLeaderboard (TTLeaderboardModel leaderboard)
		{
			Leaderboard = leaderboard;
		}

		public override string ToString ()
		{
			return string.Format ("[TTMatchModel: ObjectID={0}, Attacker={1}, Defender={2}, Winner={3}]", ObjectID, Attacker, Defender, Winner);
		}
	}
}
