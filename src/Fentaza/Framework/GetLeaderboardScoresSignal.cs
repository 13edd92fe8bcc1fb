using System;
using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Reads a leaderboard's global scores for SDK code (RequestGlobalScoresCommand, then
	/// RequestScoreCompleteCommand hands them to the callback). A failed read never calls it.
	/// </summary>
	public class GetLeaderboardScoresSignal : Signal<LeaderboardRequestModel, Action<List<TTScoreModel>>> {}
}
