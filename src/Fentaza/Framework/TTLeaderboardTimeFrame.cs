namespace Fentaza.Framework
{
	/// <summary>
	/// Period a score query covers; its lower-cased name goes into the query ("alltime").
	/// </summary>
	public enum TTLeaderboardTimeFrame
	{
		AllTime
	}
}
