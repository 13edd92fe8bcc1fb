/*
 * Submits one score for the player to a leaderboard over REST and reports the outcome through an
 * injected callback. Execute posts the player's object id and the score as JSON. The command stays
 * retained until one of the callbacks releases it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using LitJson;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.framework.api;

namespace Fentaza.Framework
{
	public class SubmitScoreCommand : Command
	{
		public SubmitScoreCommand () : base()
		{
		}

		#region Injected

		[Inject]
		public IAuthenticationToken token { get; set; }

		[Inject]
		public ITTPlayerProfile playerProfile { get; set; }

		[Inject]
		public string leaderboardId { get; set; }

		[Inject]
		public int score { get; set; }

		[Inject]
		public Action<bool> callback { get; set; }

		#endregion

		public override void Execute ()
		{
			Retain ();

			TTDebug.Log ("[Leadeboard] Submitting Score");

			Dictionary<string ,System.Object> postData = new Dictionary<string, object> ();
			postData.Add ("player", playerProfile.ObjectID);
			// For a player with id p1 and a score of 120, the body is {"player":"p1","value":120}.
			postData.Add ("value", score);

			byte[] payload = Encoding.UTF8.GetBytes (JsonMapper.ToJson (postData));

			string rest = "https://api4.leaderboard-backend.example/api/player/leaderboards/" + leaderboardId + "/scores";

			ITTRestService restService = injectionBinder.GetInstance<ITTRestService> ();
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
			// Only 200 counts as success here. Unlike the score fetches, a 304 or any other status
			// goes to Fail.
			if (statusCode == HttpStatusCode.OK) {
				TTDebug.Log ("[Leaderboard] Submit Complete");

				if (callback != null) {
					callback.Invoke (true);
				}
			} else {
				TTDebug.LogWarning ("[Leaderboard] Cannot Submit Scores! : " + statusCode + "-" + responseText);
				Fail ();
			}
			Release ();
		}

		private void OnError(string errorMessage) {
			Fail ();
			Release ();
		}

		/// <summary>
		/// Every failure path reaches the callback exactly once with false, because both error
		/// routes call Fail and the success path never does.
		/// </summary>
		public override void Fail ()
		{
			base.Fail ();
			if (callback != null) {
				callback.Invoke (false);
			}
		}
	}
}
