using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Carries the rows built for the leaderboard view.
	/// </summary>
	public class GetLeaderboardSuccessSignal : Signal<List<UILeaderboardItemModel>> {}
}
