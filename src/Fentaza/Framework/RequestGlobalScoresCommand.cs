/*
 * Fetches a leaderboard's global scores over REST, stores them in the repository and signals the
 * outcome. Execute retains the command, builds an authorized GET request and sends it. One of the
 * two callbacks later finishes the command, calling Fail on any error path before Release. On
 * success it parses the response array into score models, replaces the repository's scores and
 * dispatches them.
 */
using System.Collections.Generic;
using System.Net;
using LitJson;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.framework.api;

namespace Fentaza.Framework
{
	public class RequestGlobalScoresCommand : Command
	{
		/// <summary>
		/// Maximum number of scores requested, sent as the limit query parameter.
		/// </summary>
		private const int limit = 15;

		public RequestGlobalScoresCommand () : base()
		{
		}

		#region Injected

		[Inject]
		public IAuthenticationToken token { get; set; }

		[Inject]
		public ITTLeaderboardRepositoryModel leaderboardRepo { get; set; }

		[Inject]
		public GetScoreSuccessSignal scoreSuccessSignal { get; set; }

		[Inject]
		public GetScoreFailSignal scoreFailSignal { get; set; }

		[Inject]
		public GetLeaderboardFailSignal leaderboardFailSignal { get; set; }

		[Inject]
		public LeaderboardRequestModel requestModel { get; set; }
		#endregion

		public override void Execute ()
		{
			Retain ();

			TTDebug.Log ("[Leaderboard] Requesting Global Scores");

			// The time frame is lower-cased into the query, so for id abc and AllTime the path
			// ends in abc/scores/global?timeFrame=alltime&limit=15.
			string rest = "https://api4.leaderboard-backend.example/api/player/leaderboards/" + requestModel.LeaderboardId +
				string.Format("/scores/global?timeFrame={0}&limit={1}", requestModel.TimeFrame.ToString().ToLower(), limit);

			ITTRestService restService = injectionBinder.GetInstance<ITTRestService> ();
			restService.SetRequest (new System.Uri(rest), TThttpMethod.Get, OnRequestComplete, OnError);
			restService.SetHeader ("Authorization", "Bearer " + token.membershipToken);
			restService.SetHeader ("Language", TTLocale.Language);
			restService.SetHeader ("Country", TTLocale.Country);
			restService.SetHeader ("Device-ID", DeviceInfo.GetUniqueID());
			restService.Send ();
		}

		private void OnRequestComplete(HttpStatusCode statusCode, string responseText) {
			// A 304 Not Modified is handled like 200, and its body is parsed the same way.
			if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.NotModified) {
				TTDebug.Log ("[Leaderboard] Request Complete");

				JsonData jsonData = JsonMapper.ToObject (responseText);
				List<TTScoreModel> scores = new List<TTScoreModel> ();

				try{
					for (int i = 0; i < jsonData.Count; i++) {
						scores.Add (new TTScoreModel (jsonData [i]));
					}
					leaderboardRepo.AddScores (scores);
					scoreSuccessSignal.Dispatch (scores);
				}  catch (System.Collections.Generic.KeyNotFoundException ) {
					Fail ();
				}
			} else {
				TTDebug.LogWarning ("[Leaderboard] Cannot get scores! : " + statusCode + "-" + responseText);
				Fail ();
			}
			Release ();
		}

		private void OnError(string errorMessage) {
			Fail ();
			Release ();
		}

		public override void Fail ()
		{
			// Listeners of either the score or the leaderboard failure signal hear of every
			// failure path in this command.
			base.Fail ();
			scoreFailSignal.Dispatch ();
			leaderboardFailSignal.Dispatch ();
		}
	}
}
