// Stand-in for the SDK platform's matchmaking server: matches kept in memory, decided against the defender's leaderboard score in the board's order.
using System.Collections.Generic;
using System.Linq;
using Fentaza.Framework;
using UnityEngine;

namespace Fentaza.Platform
{
	/// <summary>
	/// Creating a match starts playing it (the active match, in matchmaking). Submitting the
	/// attacker's score reads the match leaderboard's global scores: a score that ranks above the
	/// defender's in the leaderboard's order (or a defender with no score) wins, otherwise the defender
	/// wins; either way the match ends. Only open
	/// matches can be cancelled, only decided ones archived. Matches are found by ObjectID.
	/// </summary>
	public class MatchmakingStandIn
	{
		[Inject] public RequestMatchNotificationSignal requestMatches { get; set; }
		[Inject] public RequestMatchNotifSuccessSignal matchesSuccess { get; set; }
		[Inject] public CreateMatchSignal createMatch { get; set; }
		[Inject] public CancelMatchSignal cancelMatch { get; set; }
		[Inject] public ArchiveMatchSignal archiveMatch { get; set; }
		[Inject] public SubmitMatchSignal submitMatch { get; set; }
		[Inject] public GetLeaderboardScoresSignal getScores { get; set; }
		[Inject] public IFentazaSDKConfig config { get; set; }
		[Inject] public ITTPlayerProfile profile { get; set; }
		[Inject] public ITTMatchmakingRepositoryModel matchmakingRepo { get; set; }

		/// <summary>Every match not cancelled or archived, with its leaderboard id.</summary>
		public readonly Dictionary<TTMatchModel, string> Matches = new Dictionary<TTMatchModel, string> ();
		private int created;

		[PostConstruct]
		public void Listen ()
		{
			requestMatches.AddListener (request => matchesSuccess.Dispatch (Matches.Where (m => m.Value == request.LeaderboardId
				&& (m.Key.Attacker.ObjectID == profile.ObjectID || m.Key.Defender.ObjectID == profile.ObjectID)).Select (m => m.Key).ToList ()));
			createMatch.AddListener ((leaderboardId, defender, done) => {
				TTMatchModel match = new TTMatchModel () { ObjectID = "match" + (++created), Attacker = profile.ToPlayerModel (), Defender = defender };
				Matches [match] = leaderboardId;
				Play (match);
				done (match);
			});
			cancelMatch.AddListener ((match, done) => done (Remove (match, false)));
			archiveMatch.AddListener ((match, done) => done (Remove (match, true)));
			submitMatch.AddListener (Submit);
		}

		private TTMatchModel Find (TTMatchModel match)
		{
			return match == null ? null : Matches.Keys.FirstOrDefault (m => m.ObjectID == match.ObjectID);
		}

		/// <summary>Sets the active match (null ends matchmaking).</summary>
		private void Play (TTMatchModel match)
		{
			((TTMatchmakingRepositoryModel)matchmakingRepo).currentActiveMatch = match;
			((FentazaSDKConfig)config).isInMatchmaking = match != null;
			Debug.Log ("[Matchmaking] " + (match != null ? "playing " + match : "not in a match"));
		}

		/// <summary>Removes an open (decided == false) or decided match; false when there is none such.</summary>
		private bool Remove (TTMatchModel match, bool decided)
		{
			TTMatchModel found = Find (match);
			bool removed = found != null && string.IsNullOrEmpty (found.Winner) != decided && Matches.Remove (found);
			Debug.Log ("[Matchmaking] " + (match != null ? match.ObjectID : "null") + (removed ? (decided ? " archived" : " cancelled") : " not removed"));
			if (removed && matchmakingRepo.currentActiveMatch == found)
				Play (null);
			return removed;
		}

		private void Submit (TTMatchModel match, int score, System.Action<TTMatchModel> done)
		{
			TTMatchModel found = Find (match);
			bool read = false;
			if (found != null) {
				getScores.Dispatch (new LeaderboardRequestModel (Matches [found]), scores => {
					read = true;
					TTScoreModel defender = scores.FirstOrDefault (s => s.Player != null && s.Player.ObjectID == found.Defender.ObjectID);
					found.Winner = defender == null || LeaderboardServer.Beats (Matches [found], score, defender.Score) ? found.Attacker.ObjectID : found.Defender.ObjectID;
					Debug.Log ("[Matchmaking] " + found.ObjectID + ": " + score + " against " + (defender != null ? defender.Score : 0) + ", winner " + found.Winner);
				});
			}
			Play (null);
			done (read ? found : null);
		}
	}
}
