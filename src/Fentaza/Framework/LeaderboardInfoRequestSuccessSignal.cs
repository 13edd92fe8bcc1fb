using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Carries the leaderboard information that was loaded.
	/// </summary>
	public class LeaderboardInfoRequestSuccessSignal : Signal<TTLeaderboardModel> {}
}
