/*
 * Fetches a leaderboard's scores limited to the player's friends over REST. Execute posts the
 * friends' object ids as JSON to the scores endpoint, with the requested time frame and a limit of
 * 15. The callbacks parse, store and signal the result exactly as the global request does. The
 * command is retained from Execute until a callback releases it, and any error calls Fail first.
 */
using System;
using System.Collections.Generic;
using LitJson;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using System.Text;
using System.Net;
using System.Linq;
using strange.framework.api;

namespace Fentaza.Framework
{
	public class RequestSocialScoresCommand : Command
	{
		private const int limit = 15;

		public RequestSocialScoresCommand () : base()
		{
		}

		#region Injected

		[Inject]
		public IAuthenticationToken token { get; set; }

		[Inject]
		public ITTPlayerFriends friends { get; set; }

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

			TTDebug.Log ("[Leaderboard] Requesting Social Scores");

			Dictionary<string ,object> postData = new Dictionary<string, object> ();

			// Ids come from the shared friends list, which ends with the player's own id when the
			// friends request filled it. An empty list sends an empty array.
			string[] friendsArray = friends.PlayerFriends.Select (x => x.ObjectID).ToArray();
			TTDebug.Log ("Friend Count : "+ friendsArray.Length);

			for (int i = 0;i < friendsArray.Length; i++) {
				TTDebug.Log (friendsArray [i]);
			}

			postData.Add ("friendsList", friendsArray);

			// The body is {"friendsList": [ids]} as UTF-8 JSON bytes, which matches the
			// Content-Type header set below.
			byte[] payload = Encoding.UTF8.GetBytes (JsonMapper.ToJson (postData));

			string rest = "https://api4.leaderboard-backend.example/api/player/leaderboards/" + requestModel.LeaderboardId + 
				string.Format("/scores/facebook?timeFrame={0}&limit={1}", requestModel.TimeFrame.ToString().ToLower(), limit);

			ITTRestService restService = injectionBinder.GetInstance<ITTRestService> ();
			// Unlike the global request this is a POST, and the ids travel in RawData rather than
			// in the query string.
			restService.SetRequest (new System.Uri(rest), TThttpMethod.Post, OnRequestComplete, OnError);
			restService.SetHeader ("Authorization", "Bearer " + token.membershipToken);
			restService.SetHeader ("Content-Type", "application/json");
			restService.SetHeader ("Device-ID", DeviceInfo.GetUniqueID());
			restService.SetHeader ("Language", TTLocale.Language);
			restService.SetHeader ("Country", TTLocale.Country);
			restService.RawData = payload;
			restService.Send ();
		}

		private void OnRequestComplete(HttpStatusCode statusCode, string responseText) {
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
			base.Fail ();
			scoreFailSignal.Dispatch ();
			leaderboardFailSignal.Dispatch ();
		}
	}
}
