/*
 * Synchronous command that turns the repository's stored scores into one UI item per score, in the
 * same order, and dispatches that list through the leaderboard success signal. The list is the
 * repository's reused instance, which is rebuilt on each generate call.
 */
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace Fentaza.Framework
{
	public class RequestGlobalLeaderboardCompleteCommand : Command
	{
		List<UILeaderboardItemModel> leaderboardItems;

		public RequestGlobalLeaderboardCompleteCommand () : base()
		{
		}

		[Inject]
		public ITTLeaderboardRepositoryModel leaderboardRepo { get; set; }

		[Inject]
		public GetLeaderboardSuccessSignal leaderboardRequestSuccessSignal { get; set; }

		public override void Execute ()
		{
			TTDebug.Log ("[Leaderboard] Request Global Complete");
			leaderboardItems = leaderboardRepo.GenerateScoreLeaderboardItems ();
			leaderboardRequestSuccessSignal.Dispatch (leaderboardItems);
		}
	}
}
