// Stand-in for the SDK platform's screens: full-screen views (the leaderboard view loads its rows), the end-of-match modal, toasts, the more-games page.
using System;
using System.Collections.Generic;
using Fentaza.Framework;
using UnityEngine;

namespace Fentaza.Platform
{
	/// <summary>
	/// Shows what it is asked to and logs it; nobody taps, so a view or modal stays open until the
	/// SDK destroys its views and modals (on a scene load). The leaderboard view reads the
	/// repository's leaderboard, then (logged in) the player's matches when it has matchmaking and its
	/// social scores, or its global scores when not logged in, and numbers the rows it gets.
	/// </summary>
	public class ViewStandIn
	{
		[Inject] public ShowViewSignal showView { get; set; }
		[Inject] public ShowMatchModalSignal showMatchModal { get; set; }
		[Inject] public EndMatchmakingClosedSignal matchModalClosed { get; set; }
		[Inject] public DestroyViewsAndModalsSignal destroyViewsAndModals { get; set; }
		[Inject] public ShowToastSignal showToast { get; set; }
		[Inject] public ShowMoreGamesSignal showMoreGames { get; set; }
		[Inject] public GetLeaderboardInfoSignal getInfo { get; set; }
		[Inject] public LeaderboardInfoRequestSuccessSignal infoSuccess { get; set; }
		[Inject] public LeaderboardInfoRequestFailSignal infoFail { get; set; }
		[Inject] public GetSocialScoresSignal getSocialScores { get; set; }
		[Inject] public GetGlobalScoresSignal getGlobalScores { get; set; }
		[Inject] public GetLeaderboardSuccessSignal rowsReady { get; set; }
		[Inject] public ITTLeaderboardRepositoryModel leaderboardRepo { get; set; }
		[Inject] public IFentazaSDKConfig config { get; set; }

		/// <summary>The open view, or null.</summary>
		public TTViewType? View;
		/// <summary>The match of the open end-of-match modal, or null.</summary>
		public TTMatchModel Modal;
		private bool loadingLeaderboard;

		[PostConstruct]
		public void Listen ()
		{
			showView.AddListener (Show);
			showMatchModal.AddListener (ShowModal);
			destroyViewsAndModals.AddListener (CloseAll);
			showToast.AddListener (Toast);
			showMoreGames.AddListener (() => Debug.Log ("[Views] more games page opened"));
			infoSuccess.AddListener (OnLeaderboardInfo);
			infoFail.AddListener (() => loadingLeaderboard = false);
			rowsReady.AddListener (OnRows);
		}

		private void Show (TTViewType view)
		{
			View = view;
			((FentazaSDKConfig)config).isViewShown = true;
			Debug.Log ("[Views] " + view + " view shown");
			if (view == TTViewType.LEADERBOARD) {
				loadingLeaderboard = true;
				getInfo.Dispatch (new LeaderboardRequestModel (leaderboardRepo.LeaderboardId));
			}
		}

		private void OnLeaderboardInfo (TTLeaderboardModel leaderboard)
		{
			if (!loadingLeaderboard)
				return;
			loadingLeaderboard = false;
			LeaderboardRequestModel request = new LeaderboardRequestModel (leaderboard.ObjectID);
			if (config.isLoggedin && leaderboard.EnableMatchmaking)
				FentazaSDK.Matchmaking.GetMatches (leaderboard.ObjectID, matches => getSocialScores.Dispatch (request));
			else if (config.isLoggedin)
				getSocialScores.Dispatch (request);
			else
				getGlobalScores.Dispatch (request);
		}

		private void OnRows (List<UILeaderboardItemModel> rows)
		{
			if (View != TTViewType.LEADERBOARD)
				return;
			for (int i = 0; i < rows.Count; i++) {
				rows [i].Rank = i + 1;
				Debug.Log ("[Views] row " + rows [i]);
			}
		}

		private void ShowModal (TTMatchModal modal, TTMatchModel match)
		{
			Modal = match;
			Debug.Log ("[Views] " + modal + " modal shown: " + match);
		}

		private void CloseAll ()
		{
			if (View == null && Modal == null)
				return;
			Debug.Log ("[Views] views and modals closed");
			View = null;
			((FentazaSDKConfig)config).isViewShown = false;
			if (Modal != null) {
				Modal = null;
				matchModalClosed.Dispatch ();
			}
		}

		private void Toast (List<string> messages, Action onClicked)
		{
			Debug.Log ("[Views] toast: " + (messages.Count > 0 ? string.Join (" | ", messages) : "(empty)"));
		}
	}
}
