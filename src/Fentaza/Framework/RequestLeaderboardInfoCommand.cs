/*
 * Fetches one leaderboard's settings over REST and makes them the repository's current
 * leaderboard. It uses the same retain, send, callback and release pattern as the score requests,
 * with a GET and no query string. A successful parse resets the repository's scores and matches
 * through SetLeaderboardInformation before the success signal carries the new model.
 */
using System.Collections.Generic;
using System.Net;
using LitJson;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.framework.api;

namespace Fentaza.Framework
{
	public class RequestLeaderboardInfoCommand : Command
	{
		public RequestLeaderboardInfoCommand ()
		{

		}

		#region Injected

		[Inject]
		public ITTLeaderboardRepositoryModel leaderboardRepo { get; set; }

		[Inject]
		public IAuthenticationToken token { get; set; }

		[Inject]
		public LeaderboardInfoRequestSuccessSignal infoRequestSuccess { get; set; }

		[Inject]
		public LeaderboardInfoRequestFailSignal infoRequestFail { get; set; }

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

			TTDebug.Log ("[Leadeboard] Requesting Leadeboard Info");

			string rest = "https://api4.leaderboard-backend.example/api/player/leaderboards/" + requestModel.LeaderboardId;
			TTDebug.Log ("Rest : " + rest);

			ITTRestService restService = injectionBinder.GetInstance<ITTRestService> ();
			restService.SetRequest (new System.Uri(rest), TThttpMethod.Get, OnRequestComplete, OnError);
			restService.SetHeader ("Authorization", "Bearer " + token.membershipToken);
			restService.SetHeader ("Language", TTLocale.Language);
			restService.SetHeader ("Country", TTLocale.Country);
			restService.SetHeader ("Device-ID", DeviceInfo.GetUniqueID());
			restService.Send ();
		}

		private void OnRequestComplete(HttpStatusCode statusCode, string responseText) {
			if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.NotModified) {
				TTDebug.Log ("[Leaderboard] Request Complete");

				JsonData jsonData = JsonMapper.ToObject (responseText);

				try{
					// TTLeaderboardModel throws KeyNotFoundException only when the response lacks
					// _id, because its other fields have defaults.
					TTLeaderboardModel leaderboardModel = new TTLeaderboardModel(jsonData);
					leaderboardRepo.SetLeaderboardInformation (leaderboardModel);
					infoRequestSuccess.Dispatch (leaderboardModel);

				} catch (System.Collections.Generic.KeyNotFoundException ) {
					Fail ();
				}
			} else {
				TTDebug.LogWarning ("[Leaderboard] Cannot get leaderboard! : " + statusCode + "-" + responseText);

				Fail ();
			}
			Release ();
		}

		private void OnError(string errorMessage) {
			Fail ();
			Release ();
		}

		/// <summary>
		/// Besides the info failure signal, it also raises the score and leaderboard failure
		/// signals, so their listeners learn that this request failed too.
		/// </summary>
		public override void Fail ()
		{
			base.Fail ();
			infoRequestFail.Dispatch ();
			scoreFailSignal.Dispatch ();
			leaderboardFailSignal.Dispatch ();
		}
	}
}
