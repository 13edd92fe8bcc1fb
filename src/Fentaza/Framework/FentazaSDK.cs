/*
 * Exposes a static facade over an injected set of signals and services, so game code can call
 * nested static classes such as Leaderboard, Social, Analytics or CloudSave without holding any
 * reference. The container fills the [Inject] properties and then runs Init, which publishes this
 * component as the shared instance, subscribes the ad, purchase, notification and config relays,
 * and readies native notifications; OnDestroy undoes those subscriptions. Request-style calls
 * store the caller's callback in an instance field, attach handlers to a pair of success and
 * failure signals, and then dispatch a request signal. Whichever result arrives first detaches
 * both handlers and invokes the stored callback. Every nested class reaches its dependencies
 * through _instance, so Init must have run before any of them is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using strange.extensions.context.api;
using SoftFentaza;

namespace Fentaza.Framework
{
	/// <summary>
	/// A Unity component whose instance members are injected dependencies and whose static members
	/// forward to them, with the static flag properties reading the injected config.
	/// </summary>
	public class FentazaSDK : MonoBehaviour
	{
		/// <summary>
		/// Assigned in Init and read by every static member. The flag properties below return false
		/// while it is null, but the nested classes dereference it directly.
		/// </summary>
		private static FentazaSDK _instance;
		public static FentazaSDK Instance{ get{ return _instance; } } 

		#region Fentaza Delegate

		/// <summary>
		/// Pending callback for Leaderboard.GetInfo. Only one is held, so a second GetInfo call
		/// made before the first result arrives replaces it.
		/// </summary>
		private FentazaSDKDelegate.delegateGetLeaderboardInfoComplete onGetInfoComplete;
		/// <summary>
		/// Pending callback shared by GetGlobalScores and GetSocialScores. Both report through the
		/// same success and failure signals, so only one score request should be outstanding at a
		/// time.
		/// </summary>
		private FentazaSDKDelegate.delegateGetLeaderboardScoreComplete onGetScoreComplete;

		/// <summary>
		/// Set by ShowLoginView and invoked with true from OnLoginComplete; no path in this class
		/// invokes it with false.
		/// </summary>
		private FentazaSDKDelegate.delegateLoginComplete loginComplete;
		/// <summary>
		/// Pending callback for UnlinkFacebook, invoked with true or false depending on which of
		/// the two unlink signals fires.
		/// </summary>
		private FentazaSDKDelegate.delegateUnlinkCompleteHandler unlinkComplete;
		/// <summary>
		/// Pending callback for Matchmaking.GetMatches, which receives the match list on success or
		/// null on failure.
		/// </summary>
		private FentazaSDKDelegate.delegateGetMatchesComplete _onGetMatchesComplete;

		/// <summary>
		/// Holds toast text produced by achievement triggers until Achievement.ShowToast drains it,
		/// so messages from several triggers are shown together. Example: two triggers yielding two
		/// messages and one message leave three queued, and the next ShowToast passes all three and
		/// empties the queue.
		/// </summary>
		private Queue<string> achievementMessages = new Queue<string>();

		/// <summary>
		/// Raised by OnViewStateChanged with the same flag the config reports, so callers can
		/// observe view visibility without an instance.
		/// </summary>
		public static event FentazaSDKDelegate.delegateFentazaViewStateHandler onViewStateChangedEvent;
		/// <summary>
		/// Raised by OnInitCompleted with the config's init success flag.
		/// </summary>
		public static event FentazaSDKDelegate.delegateInitComplete onInitCompleteEvent;
		#endregion

		#region Fentaza SDK API Signals

		[Inject]
		public ShowViewSignal showViewSignal{ get; set; }

		[Inject]
		public ShowToastSignal showToastSignal{ get; set; }

		[Inject]
		public StartSessionSignal startSession{ get; set; }

		[Inject]
		public EndSessionSignal endSession{ get; set; }

		#region API - Monobehavior
		/// <summary>
		/// Runs after injection, so every [Inject] property is already set here. _instance must be
		/// assigned first because Advertisement, InAppPurchase, Notification and AddCoreListener
		/// all reach their services through it.
		/// </summary>
		[PostConstruct]
		public void Init()
		{
			_instance = this;

			TTDebug.Log("Record Session");
			Advertisement.AddListener ();
			InAppPurchase.AddListener ();
			Notification.AddListener ();

			endSession.Dispatch ();

			AddCoreListener ();

			// Hands this component's GameObject to the native notification service; CleanUp in
			// OnDestroy is the matching teardown call.
			nativeNotification.Init (this.gameObject);
		}

		/// <summary>
		/// Unity calls this when the application gains or loses focus: gaining focus dispatches a
		/// session start and losing it dispatches a session end. The null checks cover a focus
		/// callback arriving before injection has set the signals.
		/// </summary>
		void OnApplicationFocus(bool isFocus)
		{
			if (isFocus) {
				if (startSession != null)
					startSession.Dispatch ();
			} else {
				if(endSession != null)
					endSession.Dispatch ();
			}
		}

		/// <summary>
		/// Reverses each subscription made in Init, group by group, so the static relays stop
		/// receiving events from the services of this instance.
		/// </summary>
		void OnDestroy()
		{
			Advertisement.RemoveListener ();
			InAppPurchase.RemoveListener ();
			Notification.RemoveListener ();

			RemoveCoreListener ();

			nativeNotification.CleanUp();
		}
		#endregion

		[Inject]
		public IFentazaSDKConfig fentazaSDKconfig { get; set; }
		[Inject]
		public ISocialModel socialModel { get; set; }
		[Inject]
		public ITTPlayerProfile playerProfile { get; set; }

		//Public Variables

		public static bool IsLogin
		{
			// Guard used by many request methods. It returns false when no instance exists yet,
			// otherwise the config's login flag.
			get
			{
				if (_instance == null)
					return false;
	
				return _instance.fentazaSDKconfig.isLoggedin;
			}
		}
		/// <summary>
		/// Follows the same null-to-false pattern as IsLogin, reading the config's view-shown flag.
		/// </summary>
		public static bool IsFentazaShown
		{
			get
			{
				if (_instance == null)
					return false;

				return _instance.fentazaSDKconfig.isViewShown;
			}
		}

		/// <summary>
		/// Guard used by the methods that open views, such as Leaderboard.ShowView,
		/// Notification.ShowView, Reward.ShowView and Authentication.ShowLoginView.
		/// </summary>
		public static bool isInitComplete
		{
			get
			{
				if (_instance == null)
					return false;

				return _instance.fentazaSDKconfig.isInitComplete;
			}
		}

		/// <summary>
		/// Read as a flag by callers. Matchmaking.SubmitMatchScore checks the config field directly
		/// instead of this property.
		/// </summary>
		public static bool isInMatchmaking
		{
			get{
				if (_instance == null)
					return false;

				return _instance.fentazaSDKconfig.isInMatchmaking;
			}
		}

		/// <summary>
		/// Reads _instance without a null check, so it is usable only after Init has run.
		/// </summary>
		public static ITTPlayerProfile PlayerProfile
		{
			get{ return _instance.playerProfile; }
		}

		/// <summary>
		/// Called from Init. The handlers re-raise the config's events through the static events
		/// above, so subscribers never need the config itself.
		/// </summary>
		void AddCoreListener()
		{
			_instance.fentazaSDKconfig.onViewShowStateChangedEvent += OnViewStateChanged;
			_instance.fentazaSDKconfig.onInitCompleteEvent += OnInitCompleted;
		}

		/// <summary>
		/// Removes the same method groups AddCoreListener added. Delegate removal matches by target
		/// and method, so these lines must stay in step with that method.
		/// </summary>
		void RemoveCoreListener()
		{
			_instance.fentazaSDKconfig.onViewShowStateChangedEvent -= OnViewStateChanged;
			_instance.fentazaSDKconfig.onInitCompleteEvent -= OnInitCompleted;
		}

		/// <summary>
		/// The null check avoids invoking an event that has no subscribers, which would throw.
		/// </summary>
		void OnViewStateChanged(bool isFentazaViewShown)
		{
			if (onViewStateChangedEvent != null)
				onViewStateChangedEvent (isFentazaViewShown);
		}

		void OnInitCompleted(bool isInitSuccess)
		{
			if (onInitCompleteEvent != null)
				onInitCompleteEvent (isInitSuccess);
		}
		#endregion


		public static void Init(FentazaSDKDelegate.delegateInitComplete onInitComplete)
		{
		}

		#region GetServerTime
		[Inject]
		public GetUTCTimeSignal getUTCTime{ get; set; }

		/// <summary>
		/// Requires login; otherwise it logs a warning and returns without ever invoking the
		/// callback. The time arrives asynchronously as a nullable DateTime. If the dispatch throws
		/// a NullReferenceException, such as from an unset signal, the callback receives null
		/// instead, so callers must handle both null and a value.
		/// </summary>
		public static void GetServerTime(FentazaSDKDelegate.delegateServerTimeComplete onGetserverTime)
		{
			if (!IsLogin) {
				Debug.LogWarning ("User Not Login, Cancelling");
				return;
			}

			TTDebug.Log ("[ Fentaza SDK ] Get Server Time UTC");

			try {
				_instance.getUTCTime.Dispatch ((Nullable<DateTime> utcTime) => {
					if(onGetserverTime != null)
						onGetserverTime(utcTime);
				});
			} catch (NullReferenceException) {
				if(onGetserverTime != null)
					onGetserverTime(null);
			}

		}
		#endregion

		#region ACHIEVEMENT		
		[Inject]
		public TriggerAchievementSignal requestAchievement{ get; set; }

		/// <summary>
		/// Unlike most request groups, these methods make no login or init check before
		/// dispatching.
		/// </summary>
		public static class Achievement
		{
			/// <summary>
			/// Each result's achievement actions are turned into toast strings and queued on the
			/// instance, and then the callback gets true. If the dispatch throws a
			/// NullReferenceException, the error is logged and the callback gets false. Nothing is
			/// shown until ShowToast is called.
			/// </summary>
			public static void TriggerAchievement(string achievementId, FentazaSDKDelegate.delegateAchievementTriggerComplete onTriggerComplete = null)
			{
				TTDebug.Log ("[ Fentaza SDK ] Trigger Achievement");

				try
				{
					_instance.requestAchievement.Dispatch(achievementId, (TTAchievementTransactionModel achievementTransaction) => {
						TTDebug.Log("-- achievement result --");
						List<string> _messageList = achievementTransaction.AchievementActions.ToMessageList();
						for(int i = 0; i < _messageList.Count; i++)
							_instance.achievementMessages.Enqueue(_messageList[i]);

						if(onTriggerComplete != null)
							onTriggerComplete(true);
					});
				}catch(NullReferenceException)
				{
					Debug.LogError ("Fail Retrieve Achievement");
					if(onTriggerComplete != null)
						onTriggerComplete(false);
				}
			}

			/// <summary>
			/// Copies the queue into a list and clears it before dispatching, so messages queued
			/// while a toast is up wait for the next call. An empty queue still dispatches an empty
			/// list. The click callback is optional and runs after the log line.
			/// </summary>
			public static void ShowToast(FentazaSDKDelegate.delegateAchievementToastClicked onToastClicked = null)
			{
				List<string> _list = _instance.achievementMessages.ToList ();
				_instance.achievementMessages.Clear ();
				_instance.showToastSignal.Dispatch (_list, () => {
					TTDebug.Log("Toast Clicked");
					if(onToastClicked != null)
						onToastClicked();
				});
			}
		}
		#endregion

		#region LEADERBOARD
		[Inject]
		public ITTLeaderboardRepositoryModel leaderboardRepo{ get; set; }
		
		[Inject]
		public GetLeaderboardInfoSignal getLeaderboardInfo{ get; set; }

		[Inject]
		public LeaderboardInfoRequestSuccessSignal leaderboardInfoSuccess{ get; set; }

		[Inject]
		public LeaderboardInfoRequestFailSignal leaderboardInfoFail{ get; set; }
		
		[Inject]
		public GetGlobalScoresSignal getGlobalScores{ get; set; }

		[Inject]
		public GetSocialScoresSignal getSocialScores{ get; set; }

		[Inject]
		public GetScoreSuccessSignal getScoreSuccess{ get; set; }

		[Inject]
		public GetScoreFailSignal getScoreFail{ get; set; }

		[Inject]
		public SubmitScoreSignal submitScore{ get; set; }
		public static class Leaderboard
		{
			/// <summary>
			/// Requires init to be complete rather than login. The leaderboard id is written into
			/// the repository before the view signal is dispatched, so the repository already holds
			/// it when the view opens.
			/// </summary>
			public static void ShowView(string leaderboardId)
			{
				TTDebug.Log ("[ Fentaza SDK ] Show Leaderboard View");
				
				if (!isInitComplete) {
					Debug.LogWarning ("Init Not Complete, Cancelling");
					return;
				}
				
				_instance.leaderboardRepo.LeaderboardId = leaderboardId;
				_instance.showViewSignal.Dispatch (TTViewType.LEADERBOARD);
			}

			/// <summary>
			/// Requires login. On success the stored callback receives the leaderboard model, and
			/// on failure it receives null. Either path detaches both handlers.
			/// </summary>
			public static void GetInfo(string leaderboardId, FentazaSDKDelegate.delegateGetLeaderboardInfoComplete onGetInfoComplete)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				TTDebug.Log ("[ Fentaza SDK ] Get Leaderboard Info");
				
				LeaderboardRequestModel _model = new LeaderboardRequestModel(leaderboardId);

				_instance.onGetInfoComplete = onGetInfoComplete;
				_instance.leaderboardInfoSuccess.AddListener(OnInfoSuccess);
				_instance.leaderboardInfoFail.AddListener(OnInfoFail);

				_instance.getLeaderboardInfo.Dispatch(_model);
			}

			/// <summary>
			/// Detaching both handlers on the first result keeps the other signal from calling the
			/// stored callback again later.
			/// </summary>
			private static void OnInfoSuccess(TTLeaderboardModel leaderboard)
			{
				TTDebug.Log ("[Fentaza SDK] Leaderboard Info Success");
				_instance.leaderboardInfoSuccess.RemoveListener (OnInfoSuccess);
				_instance.leaderboardInfoFail.RemoveListener (OnInfoFail);

				if (_instance.onGetInfoComplete != null)
					_instance.onGetInfoComplete (leaderboard);
			}

			private static void OnInfoFail()
			{
				Debug.LogError ("[Fentaza SDK] Leaderboard Info Fail");
				_instance.leaderboardInfoSuccess.RemoveListener (OnInfoSuccess);
				_instance.leaderboardInfoFail.RemoveListener (OnInfoFail);

				if (_instance.onGetInfoComplete != null)
					_instance.onGetInfoComplete (null);
			}

			/// <summary>
			/// Requires login. This method does not use paired signals; the lambda passed with the
			/// dispatch forwards the success flag directly, so overlapping submits each keep their
			/// own callback.
			/// </summary>
			public static void SubmitScore(string leaderboardId, int score, FentazaSDKDelegate.delegateSubmitLeaderboardScoreComplete onSubmitComplete)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				TTDebug.Log ("[ Fentaza SDK ] Submit Leaderboard Score");

				_instance.submitScore.Dispatch (leaderboardId, score, (bool isSuccess) => {
					if(onSubmitComplete != null)
						onSubmitComplete(isSuccess);
				});
			}

			/// <summary>
			/// Requires login. It shares the score signals and the pending callback with
			/// GetSocialScores, so a second score call made before a reply replaces the callback
			/// the first call stored.
			/// </summary>
			public static void GetGlobalScores(string leaderboardId, TTLeaderboardTimeFrame timeFrame, FentazaSDKDelegate.delegateGetLeaderboardScoreComplete onGetScoreComplete)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				TTDebug.Log ("[ Fentaza SDK ] Get Global Scores");

				_instance.onGetScoreComplete = onGetScoreComplete;
				_instance.getScoreSuccess.AddListener (OnScoreSuccess);
				_instance.getScoreFail.AddListener (OnScoreFail);

				_instance.getGlobalScores.Dispatch (new LeaderboardRequestModel (leaderboardId, timeFrame));
			}

			/// <summary>
			/// Follows the same flow as GetGlobalScores. Only the request signal differs; the time
			/// frame goes into the request model the same way.
			/// </summary>
			public static void GetSocialScores(string leaderboardId, TTLeaderboardTimeFrame timeFrame, FentazaSDKDelegate.delegateGetLeaderboardScoreComplete onGetScoreComplete)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				TTDebug.Log ("[ Fentaza SDK ] Get Social Scores");

				_instance.onGetScoreComplete = onGetScoreComplete;
				_instance.getScoreSuccess.AddListener (OnScoreSuccess);
				_instance.getScoreFail.AddListener (OnScoreFail);

				_instance.getSocialScores.Dispatch (new LeaderboardRequestModel (leaderboardId, timeFrame));
			}

			/// <summary>
			/// Receives the score list. Failure delivers null through OnScoreFail instead, so
			/// callers must handle a null list.
			/// </summary>
			private static void OnScoreSuccess(List<TTScoreModel> scores)
			{
				TTDebug.Log ("[Fentaza SDK] Get Score Success");
				_instance.getScoreSuccess.RemoveListener (OnScoreSuccess);
				_instance.getScoreFail.RemoveListener (OnScoreFail);

				if (_instance.onGetScoreComplete != null)
					_instance.onGetScoreComplete (scores);
			}

			private static void OnScoreFail()
			{
				Debug.LogError ("[Fentaza SDK] Get Score Fail");
				_instance.getScoreSuccess.RemoveListener (OnScoreSuccess);
				_instance.getScoreFail.RemoveListener (OnScoreFail);

				if (_instance.onGetScoreComplete != null)
					_instance.onGetScoreComplete (null);
			}
		}
		#endregion

		#region AUTHENTICATION
		[Inject]
		public ShowLoginModalSignal showLogin{ get; set; }

		[Inject]
		public LogoutSignal logoutSignal{ get; set; }

		[Inject]
		public LoginSuccessSignal onLoginSuccessSignal{ get; set; }

		[Inject]
		public UnlinkFacebookSignal unlinkFacebookSignal{ get; set; }

		[Inject]
		public UnlinkFailSignal onUnlinkFailSignal{ get; set; }
		
		[Inject]
		public UnlinkSuccessSignal onUnlinkSuccesSignal{ get; set; }

		public static class Authentication
		{
			/// <summary>
			/// Requires init to be complete. Only the success signal is listened to, so the
			/// callback runs only after a successful login, always with true.
			/// </summary>
			public static void ShowLoginView(FentazaSDKDelegate.delegateLoginComplete onLoginComplete = null)
			{
				if (!isInitComplete) {
					Debug.LogWarning ("Init Not Complete, Cancelling");
					return;
				}

				_instance.loginComplete = onLoginComplete;
				_instance.onLoginSuccessSignal.AddListener (OnLoginComplete);
				_instance.showLogin.Dispatch (TTLoginModal.SOCIAL_LOGIN);
			}

			/// <summary>
			/// Dispatches the logout signal with no init or login check.
			/// </summary>
			public static void Logout()
			{
				_instance.logoutSignal.Dispatch ();
			}

			static void OnLoginComplete()
			{
				_instance.onLoginSuccessSignal.RemoveListener (OnLoginComplete);
				if (_instance.loginComplete != null)
					_instance.loginComplete (true);
			}

			/// <summary>
			/// AddOnce attaches each handler for a single firing. No login or init check is made
			/// before the unlink is dispatched.
			/// </summary>
			public static void UnlinkFacebook(FentazaSDKDelegate.delegateUnlinkCompleteHandler onUnlinkComplete = null)
			{
				_instance.unlinkComplete = onUnlinkComplete;
				_instance.onUnlinkSuccesSignal.AddOnce (OnUnlinkSuccess);
				_instance.onUnlinkFailSignal.AddOnce (OnUnlinkFail);
				_instance.unlinkFacebookSignal.Dispatch ();
			}

			static void OnUnlinkSuccess()
			{
				if(_instance.unlinkComplete != null)
					_instance.unlinkComplete (true);
			}

			static void OnUnlinkFail()
			{
				if(_instance.unlinkComplete != null)
					_instance.unlinkComplete (false);
			}
		}
		#endregion

		#region GIFTING
		[Inject]
		public GiveItemsSignal giveItems{ get; set; }

		[Inject]
		public AskForItemsSignal askForItems{ get; set; }

		public static class Gifting
		{
			/// <summary>
			/// Requires login, then sends the item id tagged TTGiftingType.Ask. ShowGiveItemView
			/// works the same way, with Give on its own signal.
			/// </summary>
			public static void ShowAskItemView(string itemId, FentazaSDKDelegate.delegateAskItemComplete onAskComplete = null)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				_instance.askForItems.Dispatch (itemId, TTGiftingType.Ask);
			}

			public static void ShowGiveItemView(string itemId, FentazaSDKDelegate.delegateGiveItemComplete onGiveComplete = null)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				_instance.giveItems.Dispatch (itemId, TTGiftingType.Give);
			}
		}
		#endregion

		#region MATCHMAKING
		[Inject]
		public RequestMatchNotificationSignal matchNotification{ get; set; }
		
		[Inject]
		public RequestMatchNotifSuccessSignal matchNotifSuccess{ get; set; }
		
		[Inject]
		public RequestMatchNotifFailSignal matchNotifFail{ get; set; }
		
		[Inject]
		public CreateMatchSignal createMatch{ get; set; }
		
		[Inject]
		public CancelMatchSignal cancelMatch{ get; set; }
		
		[Inject]
		public SubmitMatchSignal submitMatchScore{ get; set; }
		
		[Inject]
		public ArchiveMatchSignal archiveMatch{ get; set; }
		
		[Inject]
		public ITTMatchmakingRepositoryModel matchmakingRepo{ get; set; }
		
		[Inject]
		public ShowMatchModalSignal showMatchModal{ get; set; }
		
		[Inject]
		public EndMatchmakingClosedSignal closeEndMatchModal { get; set; }

		/// <summary>
		/// None of these methods checks login or init before dispatching.
		/// </summary>
		public static class Matchmaking
		{
			/// <summary>
			/// Holds the close callback between ShowEndMatchView and CloseEndMatchView. Because it
			/// is static, only one end-match view's callback is kept at a time.
			/// </summary>
			static Action OnCloseViewCallback;

			/// <summary>
			/// Wraps the leaderboard id in the same request model that the leaderboard requests
			/// use. The handlers below detach themselves and report through _onGetMatchesComplete.
			/// </summary>
			public static void GetMatches(string leaderboardId, FentazaSDKDelegate.delegateGetMatchesComplete onGetMatchesCompleted)
			{
				_instance._onGetMatchesComplete = onGetMatchesCompleted;
				
				_instance.matchNotifSuccess.AddListener(OnRequestMatchSuccess);
				_instance.matchNotifFail.AddListener(OnRequestMatchFail);
				
				_instance.matchNotification.Dispatch(new LeaderboardRequestModel(leaderboardId));
			}

			/// <summary>
			/// Either outcome detaches both handlers. On success the matches go to the leaderboard
			/// repository, which pairs them with score rows. On failure, the stored callback
			/// receives null instead of a list.
			/// </summary>
			private static void OnRequestMatchSuccess(List<TTMatchModel> matches)
			{
				_instance.matchNotifSuccess.RemoveListener (OnRequestMatchSuccess);
				_instance.matchNotifFail.RemoveListener (OnRequestMatchFail);
				_instance.leaderboardRepo.AddMatches (matches);
				
				if(_instance._onGetMatchesComplete != null)
					_instance._onGetMatchesComplete(matches);
			}
			
			private static void OnRequestMatchFail()
			{
				_instance.matchNotifSuccess.RemoveListener (OnRequestMatchSuccess);
				_instance.matchNotifFail.RemoveListener (OnRequestMatchFail);
				
				if(_instance._onGetMatchesComplete != null)
					_instance._onGetMatchesComplete(null);
			}

			/// <summary>
			/// The callback is invoked without a null check, so callers must pass a non-null
			/// delegate. The same holds for CancelMatch and ArchiveMatch.
			/// </summary>
			public static void CreateMatch(string leaderboardId, TTPlayerModel defender, FentazaSDKDelegate.delegateMatchCreate onMatchCreated)
			{
				_instance.createMatch.Dispatch(leaderboardId, defender, (TTMatchModel createdMatch) => {
					onMatchCreated(createdMatch);
				});
			}

			public static void CancelMatch(TTMatchModel match, FentazaSDKDelegate.delegateMatchCancel onMatchCancelled)
			{
				_instance.cancelMatch.Dispatch(match, (bool isSuccess) => {
					onMatchCancelled(isSuccess);
				});
			}

			public static void ArchiveMatch(TTMatchModel match, FentazaSDKDelegate.delegateMatchArchive onMatchArchived)
			{
				_instance.archiveMatch.Dispatch(match, (bool isSuccess) => {
					onMatchArchived(isSuccess);
				});
			}

			/// <summary>
			/// Acts only while the config reports matchmaking; otherwise nothing is dispatched and
			/// OnEndMatchmakingViewClosed is never called. The score is submitted against the
			/// repository's current active match, and the returned result goes to ShowEndMatchView
			/// along with the close callback.
			/// </summary>
			public static void SubmitMatchScore(int score, Action OnEndMatchmakingViewClosed)
			{
				if (_instance.fentazaSDKconfig.isInMatchmaking) {
					_instance.submitMatchScore.Dispatch (_instance.matchmakingRepo.currentActiveMatch, score, (TTMatchModel matchResult) => {
						ShowEndMatchView(matchResult, OnEndMatchmakingViewClosed);
					});
				} 
			}

			/// <summary>
			/// A null match, or one whose Winner is null or empty, shows no modal and invokes
			/// OnCloseView at once. Otherwise the callback is parked in OnCloseViewCallback until
			/// the end-match modal's close signal fires.
			/// </summary>
			public static void ShowEndMatchView(TTMatchModel match, Action OnCloseView)
			{
				if(match == null)
				{
					if(OnCloseView != null)
						OnCloseView();
					return;
				}

				if(string.IsNullOrEmpty(match.Winner))
				{
					if(OnCloseView != null)
						OnCloseView();
					return;
				}

				// The close listener is attached before the modal is dispatched, so a close raised
				// right after display is still caught.
				_instance.closeEndMatchModal.AddListener (CloseEndMatchView);

				OnCloseViewCallback = OnCloseView;
				
				_instance.showMatchModal.Dispatch (TTMatchModal.END_MATCH, match);
			}

			/// <summary>
			/// Detaches itself first and clears the stored callback after calling it, so each shown
			/// modal triggers its callback at most once.
			/// </summary>
			private static void CloseEndMatchView()
			{
				_instance.closeEndMatchModal.RemoveListener (CloseEndMatchView);

				if(OnCloseViewCallback != null)
					OnCloseViewCallback();

				OnCloseViewCallback = null;
			}
		}
		#endregion

		#region NOTIFICATION
		[Inject]
		public ITTNativeNotification nativeNotification{ get; set; }

		/// <summary>
		/// AddListener and RemoveListener are called from Init and OnDestroy, and they relay clicks
		/// from the native service to OnNativeNotificationClickedEvent.
		/// </summary>
		public static class Notification
		{
			public static event NativeNotificationHandler OnNativeNotificationClickedEvent;

			/// <summary>
			/// Requires init to be complete, then opens the notification view through the shared
			/// view signal.
			/// </summary>
			public static void ShowView()
			{
				TTDebug.Log ("[ Fentaza SDK ] Show Notification View");

				if (!isInitComplete) {
					Debug.LogWarning ("Init Not Complete, Cancelling");
					return;
				}
				
				_instance.showViewSignal.Dispatch (TTViewType.NOTIFICATION);
			}

			/// <summary>
			/// Passes every argument to the native service unchanged. The same int id can later be
			/// given to CancelScheduledNativeNotification.
			/// </summary>
			public static void CreateNativeNotification (int id, string title, string text, Dictionary<string,string> data, bool enableLight, bool enableSound, bool enableVibrate, float delay, string iconPath = null)
			{
				_instance.nativeNotification.CreateNotification (id, title, text, data, enableLight, enableSound, enableVibrate, delay, iconPath); 
			}

			public static void CancelScheduledNativeNotification (int id)
			{
				_instance.nativeNotification.CancelScheduledNotification (id);
			}

			public static void CancelAllScheduledNativeNotification ()
			{
				_instance.nativeNotification.CancelAllScheduledNotification ();
			}

			public static void AddListener()
			{
				_instance.nativeNotification.OnNotificationClicked += OnNotificationClicked;
			}

			public static void RemoveListener()
			{
				_instance.nativeNotification.OnNotificationClicked -= OnNotificationClicked;
			}

			/// <summary>
			/// Forwards the clicked notification's user-data dictionary to subscribers, if there
			/// are any.
			/// </summary>
			static void OnNotificationClicked(Dictionary<string,string> userData)
			{
				if (OnNativeNotificationClickedEvent != null)
					OnNativeNotificationClickedEvent (userData);
			}
		}
		#endregion

		#region REWARD

		public static class Reward
		{
			/// <summary>
			/// Requires init to be complete, then opens the reward view through the same view
			/// signal the leaderboard and notification views use.
			/// </summary>
			public static void ShowView()
			{
				TTDebug.Log ("[ Fentaza SDK ] Show Reward View");

				if (!isInitComplete) {
					Debug.LogWarning ("Init Not Complete, Cancelling");
					return;
				}
				
				_instance.showViewSignal.Dispatch (TTViewType.REWARD);
			}
		}
		#endregion

		#region SOCIAL
		[Inject]
		public SendInviteSignal inviteFriends{ get; set; }
		
		[Inject]
		public SocialPostSignal socialPostSignal{ get; set; }
		
		[Inject]
		public SocialPostScreenshotSignal socialPostScreenshotSignal{ get; set; }
		
		[Inject]
		public SocialPostImageSignal socialPostImageSignal{ get; set; }
		
		[Inject]
		public SocialPostImageTextureSignal socialPostImageTextureSignal{ get; set; }
		
		[Inject]
		public SendInviteCompletedSignal sendInviteCompletedSignal{ get; set; }
		
		[Inject]
		public SocialPostCompletedSignal socialPostCompleteSignal{ get; set; }
		
		[Inject]
		public SocialPostScreenshotCompletedSignal socialPostScreenshotCompletedSignal{ get; set; }
		
		[Inject]
		public SocialPostImageCompletedSignal socialPostImageCompletedSignal{ get; set; }
		
		[Inject]
		public SocialPostScreenShotWithDialogSignal socialPostScreenshotWithDialogSignal{ get; set; }

		[Inject]
		public SocialPostImageTextureWithDialogSignal socialPostImageTextureWithDialogSignal{ get; set; }

		/// <summary>
		/// Each method attaches a one-shot completion handler before it dispatches, so a result
		/// raised during the dispatch itself is still caught.
		/// </summary>
		public static class Social
		{
			/// <summary>
			/// Requires login. The invite completion carries no flag, so the callback takes no
			/// arguments.
			/// </summary>
			public static void ShowInviteFriendsView(FentazaSDKDelegate.delegateInviteFriendsComplete onInviteComplete = null)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				_instance.sendInviteCompletedSignal.AddOnce (() => {
					if(onInviteComplete != null)
						onInviteComplete();
				});

				_instance.inviteFriends.Dispatch ();
			}
			
			/// <summary>
			/// Unlike most posting methods here, this one makes no login check.
			/// </summary>
			public static void ShowPostView(string message, FentazaSDKDelegate.delegateSocialPostComplete onPostComplete = null)
			{
				_instance.socialPostCompleteSignal.AddOnce ((bool isSuccess) => {
					if(onPostComplete != null)
						onPostComplete(isSuccess);
				});

				_instance.socialPostSignal.Dispatch (message);
			}
			
			/// <summary>
			/// Requires login. Completion comes from the screenshot-specific completed signal.
			/// </summary>
			public static void PostScreenshot(string message, FentazaSDKDelegate.delegateSocialPostScreenshotComplete onPostComplete = null)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}
				
				_instance.socialPostScreenshotCompletedSignal.AddOnce ((bool isSuccess) => {
					if(onPostComplete != null)
						onPostComplete(isSuccess);
				});
				
				_instance.socialPostScreenshotSignal.Dispatch (message);
			}
			
			/// <summary>
			/// This overload takes a texture and requires login. Completion comes from the image
			/// completed signal, which it shares with the URL overload.
			/// </summary>
			public static void PostImage(Texture2D image, string message, FentazaSDKDelegate.delegateSocialPostImageComplete onPostComplete = null)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}
				
				_instance.socialPostImageCompletedSignal.AddOnce ((bool isSuccess) => {
					if(onPostComplete != null)
						onPostComplete(isSuccess);
				});
				
				_instance.socialPostImageTextureSignal.Dispatch (image, message);
			}

			/// <summary>
			/// Packs the message and URL into one TTShareImageURLModel, because the image signal
			/// carries a single model.
			/// </summary>
			public static void PostImage(string message, string imageURL, FentazaSDKDelegate.delegateSocialPostImageComplete onPostComplete = null)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				_instance.socialPostImageCompletedSignal.AddOnce ((bool isSuccess) => {
					if(onPostComplete != null)
						onPostComplete(isSuccess);
				});
			
				_instance.socialPostImageSignal.Dispatch (new TTShareImageURLModel(message,imageURL));
			}

			/// <summary>
			/// Waits on the general post-completed signal that ShowPostView also uses, not the
			/// screenshot one. No login check is made.
			/// </summary>
			public static void PostScreenShotWithDialog(string message, FentazaSDKDelegate.delegateSocialPostScreenshotComplete onPostComplete = null)
			{	
				_instance.socialPostCompleteSignal.AddOnce ((bool isSuccess) => {
					if(onPostComplete != null)
						onPostComplete(isSuccess);
				});
				
				_instance.socialPostScreenshotWithDialogSignal.Dispatch (message);
			}
			
			/// <summary>
			/// Uses the same completion signal as ShowPostView and makes no login check; the
			/// texture and message go out on the dialog variant of the texture signal.
			/// </summary>
			public static void PostImageWithDialog(Texture2D image, string message, FentazaSDKDelegate.delegateSocialPostImageComplete onPostComplete = null)
			{	
				_instance.socialPostCompleteSignal.AddOnce ((bool isSuccess) => {
					if(onPostComplete != null)
						onPostComplete(isSuccess);
				});
				
				_instance.socialPostImageTextureWithDialogSignal.Dispatch (image, message);
			}
		}
		#endregion

		#region CLOUDSAVE
		[Inject]
		public UploadSaveSignal uploadSave { get; set; }
		
		[Inject]
		public DownloadSaveSignal downloadSave { get; set; }
		
		[Inject]
		public DeleteSaveSignal deleteSave { get; set; }

		public static class CloudSave
		{
			/// <summary>
			/// Requires login. The text is encoded as UTF-8 before upload, so the byte count can
			/// exceed the character count; for example "é" becomes two bytes.
			/// </summary>
			public static void UploadSave(string fileName, string file, FentazaSDKDelegate.delegateUploadSaveFileComplete callback)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				byte[] fileData = Encoding.UTF8.GetBytes(file);

				_instance.uploadSave.Dispatch(fileName, fileData, delegate(bool isUploadSuccess){
					if(callback != null)
						callback(isUploadSuccess);
				});
			}

			/// <summary>
			/// Requires login. The callback receives the downloaded content as a string.
			/// </summary>
			public static void DonwloadSave(string fileName, FentazaSDKDelegate.delegateDownloadSaveFileComplete callback)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				_instance.downloadSave.Dispatch(fileName, delegate(string downloadedText){
					if(callback != null)
						callback(downloadedText);
				});
			}

			/// <summary>
			/// Requires login. The callback receives the deletion result as a bool.
			/// </summary>
			public static void DeleteSave(string fileName, FentazaSDKDelegate.delegateDeleteSaveFileComplete callback)
			{
				if (!IsLogin) {
					Debug.LogWarning ("User Not Login, Cancelling");
					return;
				}

				_instance.deleteSave.Dispatch(fileName, delegate(bool isDeleteSuccess){
					if(callback != null)
						callback(isDeleteSuccess);
				});
			}
		}
		#endregion

		#region LIFECYCLE

		[Inject]
		public DestroyViewsAndModalsSignal destroyViewsAndModals{ get; set; }

		/// <summary>
		/// Unity calls this after each scene load, so every level change tears down open views and
		/// modals. The null check covers a load that happens before injection.
		/// </summary>
		void OnLevelWasLoaded(int level)
		{
			if (destroyViewsAndModals != null)
				destroyViewsAndModals.Dispatch ();
		}

		#endregion

		#region ADS SERVICE
		/// <summary>
		/// There are two IAdsService bindings, told apart by provider key. The AdsProvider.VMax one
		/// handles interstitials and banners, and the AdsProvider.UnityAds one handles video.
		/// </summary>
		[Inject(AdsProvider.VMax)]
		public IAdsService vmaxAdsService { get; set; }
		[Inject(AdsProvider.UnityAds)]
		public IAdsService unityAdsService { get; set; }

		/// <summary>
		/// AddListener and RemoveListener are called from Init and OnDestroy, and they relay the
		/// services' events to the static events here.
		/// </summary>
		public static class Advertisement 
		{
			public static event Action didCloseInterstitial;
			public static event Action didClickInterstitial;
			public static event Action didCloseBanner;
			public static event Action didCompleteVideo;
			public static event Action didCloseVideo;

			public static void AddListener()
			{
				_instance.vmaxAdsService.didClickInterstitial += ClickInterstitial;
				_instance.vmaxAdsService.didCloseInterstitial += CloseInterstitial;
				_instance.vmaxAdsService.didCloseBanner += CloseBanner;
				_instance.unityAdsService.didCloseVideo += CloseVideo;
				_instance.unityAdsService.didCompleteVideo +=CompleteVideo;
			}

			public static void RemoveListener()
			{
				_instance.vmaxAdsService.didClickInterstitial -= ClickInterstitial;
				_instance.vmaxAdsService.didCloseInterstitial -= CloseInterstitial;
				_instance.vmaxAdsService.didCloseBanner -= CloseBanner;
				_instance.unityAdsService.didCloseVideo -= CloseVideo;
				_instance.unityAdsService.didCompleteVideo -=CompleteVideo;
			}

			static void CloseInterstitial()
			{
				if (didCloseInterstitial != null)
					didCloseInterstitial ();
			}

			static void ClickInterstitial()
			{
				if (didClickInterstitial != null)
					didClickInterstitial ();
			}

			static void CloseBanner()
			{
				if (didCloseBanner != null)
					didCloseBanner ();
			}

			static void CompleteVideo()
			{
				if (didCompleteVideo != null)
					didCompleteVideo ();
			}

			static void CloseVideo()
			{
				if (didCloseVideo != null)
					didCloseVideo ();
			}

			/// <summary>
			/// Only interstitials are cached; any other type falls through the switch and does
			/// nothing. A null id is replaced with an empty string before it reaches the service.
			/// </summary>
			public static void CacheAds(AdsType type, string adId = null)
			{
				switch (type){
				case AdsType.Interstitial:
					if(adId == null)
						adId = string.Empty;
					_instance.vmaxAdsService.CacheInterstitialAds(adId);
					break;
				}
			}
			/// <summary>
			/// Video ignores adId, and so does interstitial. For a banner, a null id becomes an
			/// empty string before it is passed on.
			/// </summary>
			public static void ShowAds(AdsType type, string adId = null)
			{
				switch (type){
				case AdsType.Video:
					_instance.unityAdsService.ShowVideoAds();
					break;
				case AdsType.Banner:
					if(adId == null)
						adId = string.Empty;
					_instance.vmaxAdsService.ShowBannerAds(adId);
					break;
				case AdsType.Interstitial:
					_instance.vmaxAdsService.ShowInterstitialAds();
					break;
				}
			}

			/// <summary>
			/// Interstitial availability is asked of the AdsProvider.VMax service, and CheckVideo
			/// below asks the AdsProvider.UnityAds service.
			/// </summary>
			public static bool CheckInterstital()
			{
				return _instance.vmaxAdsService.CheckInterstitialAds();
			}

			public static bool CheckVideo()
			{
				return _instance.unityAdsService.CheckVideoAds();
			}

			public static void DestroyBannerAds()
			{
				_instance.vmaxAdsService.DestroyBannerAds();
			}
		}
		#endregion

		#region ANALYTICS SERVICE
		[Inject(AnalyticsProvider.Amazon)]
		public IAnalyticsService amazonAnalytics { get; set; }
		
		[Inject(AnalyticsProvider.Unity)]
		public IAnalyticsService unityAnalytics { get; set; }
		
		/// <summary>
		/// Each method sends to the AnalyticsProvider.Amazon service first and the
		/// AnalyticsProvider.Unity service second, inside one try block. If the first throws, the
		/// second is skipped. Exceptions are logged and never reach the caller.
		/// </summary>
		public static class Analytics
		{
			/// <summary>
			/// Receipt and signature are optional and are forwarded as null when omitted.
			/// </summary>
			public static void SendIAPTransactionEvent(string productID, decimal price, string currency, string receipt = null, string signature = null)
			{
				try {
					_instance.amazonAnalytics.SendIAPTransactionEvent(productID, price, currency, receipt, signature);
					_instance.unityAnalytics.SendIAPTransactionEvent(productID, price, currency, receipt, signature);
				} catch (NullReferenceException e) {
					Debug.LogException (e);
				} catch (Exception e) {
					Debug.LogException (e);
				}
			}
			
			/// <summary>
			/// Send the custom event.
			/// </summary>
			/// <param name="customEventName">Custom event name.</param>
			/// <param name="eventData">Event data.</param>
			public static void SendCustomEvent(string customEventName, Dictionary<string, object> eventData)
			{
				try {
					_instance.amazonAnalytics.SendCustomEvent(customEventName, eventData);
					_instance.unityAnalytics.SendCustomEvent(customEventName, eventData);
				} catch (NullReferenceException e) {
					Debug.LogException (e);
				} catch (Exception e) {
					Debug.LogException (e);
				}
			}
			
			/// <summary>
			/// Starts the session event.
			/// </summary>
			/// <param name="sessionEventName">Session event name.</param>
			public static void StartSessionEvent(string sessionEventName)
			{
				try {
					_instance.amazonAnalytics.StartSessionEvent(sessionEventName);
					_instance.unityAnalytics.StartSessionEvent(sessionEventName);
				} catch (NullReferenceException e) {
					Debug.LogException (e);
				} catch (Exception e) {
					Debug.LogException (e);
				}
			}
			
			/// <summary>
			/// Ends the session event.
			/// </summary>
			/// <param name="sessionEventName">Session event name.</param>
			public static void EndSessionEvent(string sessionEventName)
			{
				try {
					_instance.amazonAnalytics.EndSessionEvent(sessionEventName);
					_instance.unityAnalytics.EndSessionEvent(sessionEventName);
				} catch (NullReferenceException e) {
					Debug.LogException (e);
				} catch (Exception e) {
					Debug.LogException (e);
				}
			}
			
			/// <summary>
			/// Clears the all session event.
			/// </summary>
			public static void ClearAllSessionEvent()
			{
				try {
					_instance.amazonAnalytics.ClearAllSessionEvent();
					_instance.unityAnalytics.ClearAllSessionEvent();
				} catch (NullReferenceException e) {
					Debug.LogException (e);
				} catch (Exception e) {
					Debug.LogException (e);
				}
			}
			
			/// <summary>
			/// Sends the user gender.
			/// </summary>
			/// <param name="gender">Gender.</param>
			public static void SendUserGender(GenderEnum gender)
			{
				try {
					_instance.amazonAnalytics.SendUserGender(gender);
					_instance.unityAnalytics.SendUserGender(gender);
				} catch (NullReferenceException e) {
					Debug.LogException (e);
				} catch (Exception e) {
					Debug.LogException (e);
				}
			}
			
			/// <summary>
			/// Sends the user birth year.
			/// </summary>
			/// <param name="birthYear">Birth year.</param>
			public static void SendUserBirthYear(int birthYear)
			{
				try {
					_instance.amazonAnalytics.SendUserBirthYear(birthYear);
					_instance.unityAnalytics.SendUserBirthYear(birthYear);
				} catch (NullReferenceException e) {
					Debug.LogException (e);
				} catch (Exception e) {
					Debug.LogException (e);
				}
			}
		}
		#endregion

		#region IAP SERVICE
		[Inject]
		public IIAPService iapService{ get; set; }
		

		public static class InAppPurchase
		{
			public static event FentazaSDKDelegate.IAPinitCompleteHandler onInitComplete;
			public static event FentazaSDKDelegate.IAPPurchaseCompleteHandler onPurchaseComplete;
			public static event FentazaSDKDelegate.IAPPurchaseFailedHandler onPurchaseFailed;
			public static event FentazaSDKDelegate.IAPRestoreCompleteHandler onRestoreComplete;
			public static event FentazaSDKDelegate.IAPFakePurchaseHandler onFakePurchase;

			/// <summary>
			/// Called from Init, this subscribes the relays so that the static events here mirror
			/// the IAP service's events.
			/// </summary>
			public static void AddListener()
			{
				_instance.iapService.onInitComplete += OnInitComplete;
				_instance.iapService.onPurchaseComplete += OnPurchaseComplete;
				_instance.iapService.onPurchaseFailed += OnPurchaseFailed;
				_instance.iapService.onRestoreComplete += OnRestoreComplete;
				_instance.iapService.onFakePurchase += OnFakePurchase;
			}

			public static void RemoveListener()
			{
				_instance.iapService.onInitComplete -= OnInitComplete;
				_instance.iapService.onPurchaseComplete -= OnPurchaseComplete;
				_instance.iapService.onPurchaseFailed -= OnPurchaseFailed;
				_instance.iapService.onRestoreComplete -= OnRestoreComplete;
				_instance.iapService.onFakePurchase -= OnFakePurchase;
			}

			static void OnInitComplete(bool isSuccess)
			{
				if(onInitComplete != null)
					onInitComplete(isSuccess);
			}

			static void OnRestoreComplete(bool isSuccess)
			{
				if(onRestoreComplete != null)
					onRestoreComplete(isSuccess);
			}

			static void OnPurchaseFailed(string itemID)
			{
				if(onPurchaseFailed != null)
					onPurchaseFailed(itemID);
			}

			static void OnPurchaseComplete(string itemID)
			{
				if(onPurchaseComplete != null)
					onPurchaseComplete(itemID);
			}

			/// <summary>
			/// Before relaying, it records a "Fake Purchase" custom event carrying the item id
			/// through Analytics, which logs any failure instead of throwing.
			/// </summary>
			static void OnFakePurchase(string IAPitemId)
			{
				Analytics.SendCustomEvent ("Fake Purchase", new Dictionary<string, object>{
					{"IAP item Name", IAPitemId}
				});

				if(onFakePurchase != null)
					onFakePurchase(IAPitemId);
			}

			/// <summary>
			/// Passes the IAP service's readiness flag through unchanged.
			/// </summary>
			public static bool isIAPReady
			{
				get{ return _instance.iapService.isIAPready; }
			}

			/// <summary>
			/// Purchase, Restore and GetLocalizedPrice forward straight to the IAP service. Results
			/// arrive through the events above, not return values.
			/// </summary>
			public static void Purchase(string itemID)
			{
				_instance.iapService.Purchase (itemID);
			}

			public static void Restore()
			{
				_instance.iapService.Restore ();
			}

			public static string GetLocalizedPrice(string itemID)
			{
				return _instance.iapService.GetLocalizedPrice(itemID);
			}
		}
		#endregion

		#region CRASHLYTICS SERVICE
		[Inject]
		public ForceAppCrashSignal forceAppCrashSignal{ get; set; }
		
		[Inject]
		public ShowFeedbackFormSignal showFeedbackFormSignal{ get; set; }

		/// <summary>
		/// These are thin dispatchers with no init or login check.
		/// </summary>
		public static class Crashlytics
		{
			public static void ForceAppCrash()
			{
				_instance.forceAppCrashSignal.Dispatch ();
			}

			public static void ShowFeedbackForm()
			{
				_instance.showFeedbackFormSignal.Dispatch ();
			}
		}
		#endregion

		#region PUSH NOTIFICATION SERVICE
		[Inject]
		public RegisterPushNotificationSignal registerPushNotificationSignal{ get; set; }
		
		[Inject]
		public UnregisterPushNotificationSignal unregisterPushNotificationSignal{ get; set; }

		/// <summary>
		/// Registration and unregistration each dispatch a parameterless signal with no checks.
		/// </summary>
		public static class PushNotification
		{
			public static void RegisterPushNotification()
			{
				_instance.registerPushNotificationSignal.Dispatch ();
			}

			public static void UnregisterPushNotification()
			{
				_instance.unregisterPushNotificationSignal.Dispatch ();
			}
		}
		#endregion

		#region MORE GAMES SERVICE
		[Inject]
		public ShowMoreGamesSignal showMoreGamesSignal{ get; set; }

		public static class MoreGames
		{
			/// <summary>
			/// Dispatches the more-games signal with no init or login check.
			/// </summary>
			public static void ShowView()
			{
				_instance.showMoreGamesSignal.Dispatch ();
			}
		}
		#endregion
	}
}
