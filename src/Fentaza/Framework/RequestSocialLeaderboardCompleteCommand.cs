/*
 * Synchronous command that builds the matchmaking view of the stored scores, where rival rows may
 * carry a match, and dispatches it through the leaderboard success signal. For any rival without
 * an existing match it reads the current leaderboard, which must already be set.
 */
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace Fentaza.Framework
{
	public class RequestSocialLeaderboardCompleteCommand : Command
	{
		List<UILeaderboardItemModel> leaderboardItems;

		public RequestSocialLeaderboardCompleteCommand () : base()
		{
		}

		[Inject]
		public ITTLeaderboardRepositoryModel leaderboardRepo { get; set; }

		[Inject]
		public GetLeaderboardSuccessSignal leaderboardRequestSuccessSignal { get; set; }

		public override void Execute ()
		{
			TTDebug.Log ("[Leaderboard] Request Social Complete");
			leaderboardItems = leaderboardRepo.GenerateMatchmakingLeaderboardItems ();
			leaderboardRequestSuccessSignal.Dispatch (leaderboardItems);
		}
	}
}
