namespace Fentaza.Framework
{
	/// <summary>
	/// Full-screen SDK views.
	/// </summary>
	public enum TTViewType
	{
		LEADERBOARD,
		NOTIFICATION,
		REWARD
	}
}
