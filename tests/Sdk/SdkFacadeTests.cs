/*
 * Tests the FentazaSDK facades after a host start. Login goes through FB.StandIn; leaderboard
 * info, scores and matchmaking rows come from LeaderboardServer; purchases go through Unibiller;
 * the file also covers cloud saves and calls made while logged out. StartLoggedIn adds leaderboard
 * "lb" with matchmaking on and sort -1, signs in and opens the login view. Answer rebinds
 * ITTRestService in the SDK's injection context so that later requests get CannedRest's fixed
 * reply. Results are stored in locals and checked as soon as the calls return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Facebook.Unity;
using Fentaza.Framework;
using Fentaza.Platform;
using Host;
using Xunit;

namespace Game.Tests.Sdk
{
	/// <summary>
	/// The FentazaSDK facades through the SDK's context, over the host's stand-ins and the leaderboard
	/// server on 127.0.0.1.
	/// </summary>
	public class SdkFacadeTests
	{
		/// <summary>
		/// A backend answer the stand-in server never gives: every request gets Status and Body.
		/// </summary>
		class CannedRest : ITTRestService
		{
			/// <summary>
			/// Status and Body are static because the binder creates CannedRest itself. Send calls
			/// onComplete at once and never onError, and the raw data and headers are dropped.
			/// </summary>
			public static HttpStatusCode Status;
			public static string Body;
			Action<HttpStatusCode, string> onComplete;

			public byte[] RawData { set { } }
			public void SetRequest (Uri uri, TThttpMethod method, Action<HttpStatusCode, string> onComplete, Action<string> onError) { this.onComplete = onComplete; }
			public void SetHeader (string name, string value) { }
			public void Send () { onComplete (Status, Body); }
		}

		/// <summary>
		/// The second score has no _id, which makes TTScoreModel throw KeyNotFoundException, as the
		/// repository tests show.
		/// </summary>
		const string TwoScoresOneWithoutId = "[{\"_id\":\"s1\",\"player\":{\"_id\":\"amy\"},\"value\":7},{\"player\":{\"_id\":\"bob\"},\"value\":3}]";

		static void StartLoggedIn ()
		{
			Program.Start ();
			LeaderboardServer.AddLeaderboard ("lb", "Top", true, -1);
			FB.StandIn.SignIn ("me", "Me");
			FentazaSDK.Authentication.ShowLoginView ();
		}

		static void Answer (HttpStatusCode status, string body)
		{
			CannedRest.Status = status;
			CannedRest.Body = body;
			// Login and any earlier requests still go to the server. Every request after this call
			// gets the fixed reply.
			SdkObjects.Context.injectionBinder.Bind<ITTRestService> ().To<CannedRest> ();
		}

		static List<string> Players (IEnumerable<TTScoreModel> scores)
		{
			return scores.Select (s => s.Player.ObjectID).ToList ();
		}

		[Fact]
		public void SubmittedScoreComesBackInGlobalScores ()
		{
			StartLoggedIn ();
			LeaderboardServer.AddScore ("lb", "bob", 300);
			bool? submitted = null;
			List<TTScoreModel> scores = null;
			// The submitted 500 is expected ahead of bob's 300, so the global list comes back
			// highest first.
			FentazaSDK.Leaderboard.SubmitScore ("lb", 500, ok => submitted = ok);
			FentazaSDK.Leaderboard.GetGlobalScores ("lb", TTLeaderboardTimeFrame.AllTime, s => scores = s);

			Assert.True (submitted);
			Assert.Equal (new[] { ("me", 500), ("bob", 300) }, scores.Select (s => (s.Player.ObjectID, s.Score)));
		}

		[Fact]
		public void SocialScoresAreTheFriendsAndThePlayerWithChallengeRows ()
		{
			StartLoggedIn ();
			// The stranger has the top score but is not a friend, so social scores hold only amy
			// and the player. GetInfo is called first so the repository has the leaderboard before
			// the scores arrive.
			FB.StandIn.AddFriend ("amy", "Amy");
			LeaderboardServer.AddScore ("lb", "amy", 700);
			LeaderboardServer.AddScore ("lb", "me", 500);
			LeaderboardServer.AddScore ("lb", "stranger", 900);
			List<TTScoreModel> scores = null;
			List<UILeaderboardItemModel> rows = null;
			SdkObjects.Context.injectionBinder.GetInstance<GetLeaderboardSuccessSignal> ().AddListener (r => rows = r);
			FentazaSDK.Leaderboard.GetInfo ("lb", null);
			FentazaSDK.Leaderboard.GetSocialScores ("lb", TTLeaderboardTimeFrame.AllTime, s => scores = s);

			Assert.Equal (new[] { "amy", "me" }, Players (scores));
			// Matchmaking is on: a challenge against the friend, none against the player.
			Assert.Equal (("me", "amy"), (rows [0].Match.Attacker.ObjectID, rows [0].Match.Defender.ObjectID));
			Assert.Null (rows [1].Match);
		}

		[Fact]
		public void LeaderboardViewPairsAFriendWithTheOpenMatchAndOthersWithNewChallenges ()
		{
			StartLoggedIn ();
			foreach (string friend in new[] { "amy", "bob" }) {
				FB.StandIn.AddFriend (friend, friend);
				LeaderboardServer.AddScore ("lb", friend, 700);
			}
			List<UILeaderboardItemModel> rows = null;
			SdkObjects.Context.injectionBinder.GetInstance<GetLeaderboardSuccessSignal> ().AddListener (r => rows = r);
			// The match created against amy, whose id is match1, is expected on her row. Bob gets
			// a new challenge that has no ObjectID yet, and ShowView raises the rows through the
			// signal.
			FentazaSDK.Matchmaking.CreateMatch ("lb", new TTPlayerModel { ObjectID = "amy" }, match => { });
			FentazaSDK.Leaderboard.ShowView ("lb");

			Assert.Equal (new[] { ("amy", "match1"), ("bob", "") }, rows.Select (r => (r.Match.Defender.ObjectID, r.Match.ObjectID ?? "")));
		}

		[Fact]
		public void PurchaseFailsUnpaidAndCompletesPaidWithAnalytics ()
		{
			Program.Start ();
			List<string> outcomes = new List<string> ();
			FentazaSDKDelegate.IAPPurchaseFailedHandler failed = id => outcomes.Add ("failed " + id);
			FentazaSDKDelegate.IAPPurchaseCompleteHandler complete = id => outcomes.Add ("complete " + id);
			FentazaSDK.InAppPurchase.onPurchaseFailed += failed;
			FentazaSDK.InAppPurchase.onPurchaseComplete += complete;
			try {
				// TryGetIAPId maps the game's key to the store item id seen in the outcomes. The
				// first purchase fails while StandInPaid is false, an unknown id also fails, and
				// only the purchase made while paid completes.
				Assert.True (FentazaIAPSettings.TryGetIAPId ("GEMS_small", out string item));
				Assert.True (FentazaSDK.InAppPurchase.isIAPReady);
				Assert.Equal ("$0.99", FentazaSDK.InAppPurchase.GetLocalizedPrice (item));
				FentazaSDK.InAppPurchase.Purchase (item);
				FentazaSDK.InAppPurchase.Purchase ("com.standin.unknown");
				Unibiller.StandInPaid = true;
				FentazaSDK.InAppPurchase.Purchase (item);
			} finally {
				// The flag is static and the handlers are static events, so they are reset here
				// even if an assert throws.
				Unibiller.StandInPaid = false;
				FentazaSDK.InAppPurchase.onPurchaseFailed -= failed;
				FentazaSDK.InAppPurchase.onPurchaseComplete -= complete;
			}

			Assert.Equal (new[] { "failed com.standin.gems.small", "failed com.standin.unknown", "complete com.standin.gems.small" }, outcomes);
			// Exactly one analytics event is expected for the paid purchase, carrying its price
			// and currency.
			AnalyticsStandIn analytics = (AnalyticsStandIn)SdkObjects.Context.injectionBinder.GetInstance<IAnalyticsService> (AnalyticsProvider.Amazon);
			Assert.Single (analytics.Events, e => e.StartsWith ("purchase com.standin.gems.small 0.99 USD"));
		}

		[Fact]
		public void CloudSaveRoundTrip ()
		{
			StartLoggedIn ();
			List<object> results = new List<object> ();
			// The non-ASCII text comes back unchanged, and after DeleteSave the download gives
			// null.
			FentazaSDK.CloudSave.UploadSave ("slot", "héllo", ok => results.Add (ok));
			FentazaSDK.CloudSave.DonwloadSave ("slot", text => results.Add (text));
			FentazaSDK.CloudSave.DeleteSave ("slot", ok => results.Add (ok));
			FentazaSDK.CloudSave.DonwloadSave ("slot", text => results.Add (text));

			Assert.Equal (new object[] { true, "héllo", true, null }, results);
		}

		[Fact]
		public void GetInfoGivesTheLeaderboardOrNullOnFailure ()
		{
			StartLoggedIn ();
			List<TTLeaderboardModel> infos = new List<TTLeaderboardModel> ();
			FentazaSDK.Leaderboard.GetInfo ("lb", infos.Add);
			// An unknown leaderboard still calls back, with null.
			FentazaSDK.Leaderboard.GetInfo ("missing", infos.Add);

			Assert.Equal (("lb", "Top", true, -1), (infos [0].ObjectID, infos [0].Name, infos [0].EnableMatchmaking, infos [0].Sort));
			Assert.Null (infos [1]);
		}

		[Fact]
		public void LoginGuardedCallsDoNothingWhenLoggedOut ()
		{
			StartLoggedIn ();
			// After Logout none of these calls invoke their callback. Logging in again shows that
			// the earlier SubmitScore never reached the server, because the global list is then
			// empty.
			FentazaSDK.Authentication.Logout ();
			int callbacks = 0;
			FentazaSDK.Leaderboard.GetInfo ("lb", m => callbacks++);
			FentazaSDK.Leaderboard.SubmitScore ("lb", 500, ok => callbacks++);
			FentazaSDK.Leaderboard.GetGlobalScores ("lb", TTLeaderboardTimeFrame.AllTime, s => callbacks++);
			FentazaSDK.Leaderboard.GetSocialScores ("lb", TTLeaderboardTimeFrame.AllTime, s => callbacks++);
			FentazaSDK.CloudSave.UploadSave ("slot", "x", ok => callbacks++);
			FentazaSDK.GetServerTime (t => callbacks++);
			Assert.Equal (0, callbacks);

			// Nothing reached the backend either.
			FentazaSDK.Authentication.ShowLoginView ();
			List<TTScoreModel> scores = null;
			FentazaSDK.Leaderboard.GetGlobalScores ("lb", TTLeaderboardTimeFrame.AllTime, s => scores = s);
			Assert.Empty (scores);
		}

		[Fact]
		public void NotModifiedIsSuccessForReadsButNotForSubmit ()
		{
			StartLoggedIn ();
			TTLeaderboardModel info = null;
			List<TTScoreModel> scores = null;
			bool? submitted = null;
			// A 304 reply with a body is read as success for GetInfo and GetGlobalScores. The same
			// reply makes SubmitScore report false.
			Answer (HttpStatusCode.NotModified, "{\"_id\":\"lb\",\"name\":\"Cached\"}");
			FentazaSDK.Leaderboard.GetInfo ("lb", m => info = m);
			Answer (HttpStatusCode.NotModified, "[{\"_id\":\"s1\",\"player\":{\"_id\":\"amy\"},\"value\":7}]");
			FentazaSDK.Leaderboard.GetGlobalScores ("lb", TTLeaderboardTimeFrame.AllTime, s => scores = s);
			FentazaSDK.Leaderboard.SubmitScore ("lb", 9, ok => submitted = ok);

			Assert.Equal ("Cached", info.Name);
			Assert.Equal (new[] { "amy" }, Players (scores));
			Assert.False (submitted);
		}

		[Theory]
		[InlineData (false)]
		[InlineData (true)]
		public void OneScoreWithoutIdFailsTheWholeBatch (bool social)
		{
			StartLoggedIn ();
			LeaderboardServer.AddScore ("lb", "me", 500);
			// The first global fetch comes from the server and stores the player's score. The
			// later batch with one unreadable score makes the callback get null rather than a
			// partial list.
			FentazaSDK.Leaderboard.GetGlobalScores ("lb", TTLeaderboardTimeFrame.AllTime, null);
			Answer (HttpStatusCode.OK, TwoScoresOneWithoutId);
			List<TTScoreModel> scores = new List<TTScoreModel> ();
			if (social)
				FentazaSDK.Leaderboard.GetSocialScores ("lb", TTLeaderboardTimeFrame.AllTime, s => scores = s);
			else
				FentazaSDK.Leaderboard.GetGlobalScores ("lb", TTLeaderboardTimeFrame.AllTime, s => scores = s);

			Assert.Null (scores);
			// The repository keeps the scores it had.
			Assert.Equal (new[] { "me" }, Players (SdkObjects.Context.injectionBinder.GetInstance<ITTLeaderboardRepositoryModel> ().Scores));
		}
	}
}
