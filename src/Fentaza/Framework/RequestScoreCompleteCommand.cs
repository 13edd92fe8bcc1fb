/*
 * Hands the repository's current score list to the injected callback. It passes the repository's
 * own list, not a copy, and a null callback makes the command do nothing.
 */
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace Fentaza.Framework
{
	public class RequestScoreCompleteCommand : Command
	{
		public RequestScoreCompleteCommand () : base()
		{
		}

		[Inject]
		public ITTLeaderboardRepositoryModel leaderboardRepo { get; set; }

		[Inject]
		public Action<List<TTScoreModel>> callback { get; set; }

		public override void Execute ()
		{
			if (callback != null) {
				callback.Invoke(leaderboardRepo.Scores);
			}
		}
	}
}
