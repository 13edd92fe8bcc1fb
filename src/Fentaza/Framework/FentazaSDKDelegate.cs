/*
 * Declares the delegate signatures that carry results back from SDK operations and state changes.
 * Most report a bool success flag, while the ones that load data pass the loaded model, list,
 * string or time instead. The IAP handlers type the events of IIAPService, and
 * delegateInitComplete and delegateFentazaViewStateHandler type the events of IFentazaSDKConfig.
 */
using System;
using System.Collections.Generic;

namespace Fentaza.Framework
{
	/// <summary>
	/// Callback and event types of the FentazaSDK facade and its services.
	/// </summary>
	public static class FentazaSDKDelegate
	{
		/// <summary>
		/// FentazaSDKConfig raises this each time isInitComplete is set, even when it is set to the
		/// same value again.
		/// </summary>
		public delegate void delegateInitComplete(bool isSuccess);
		/// <summary>
		/// Gets the new value; FentazaSDKConfig raises it only when isViewShown actually changes.
		/// </summary>
		public delegate void delegateFentazaViewStateHandler(bool isViewShown);
		/// <summary>
		/// Gets null when the server time could not be read.
		/// </summary>
		public delegate void delegateServerTimeComplete(DateTime? utcTime);
		public delegate void delegateAchievementTriggerComplete(bool isSuccess);
		public delegate void delegateAchievementToastClicked();
		public delegate void delegateGetLeaderboardInfoComplete(TTLeaderboardModel leaderboard);
		public delegate void delegateGetLeaderboardScoreComplete(List<TTScoreModel> scores);
		public delegate void delegateSubmitLeaderboardScoreComplete(bool isSuccess);
		public delegate void delegateLoginComplete(bool isSuccess);
		public delegate void delegateUnlinkCompleteHandler(bool isSuccess);
		public delegate void delegateAskItemComplete();
		public delegate void delegateGiveItemComplete();
		/// <summary>
		/// Gets null when the matches could not be read.
		/// </summary>
		public delegate void delegateGetMatchesComplete(List<TTMatchModel> matches);
		public delegate void delegateMatchCreate(TTMatchModel match);
		public delegate void delegateMatchCancel(bool isSuccess);
		public delegate void delegateMatchArchive(bool isSuccess);
		public delegate void delegateInviteFriendsComplete();
		public delegate void delegateSocialPostComplete(bool isSuccess);
		public delegate void delegateSocialPostScreenshotComplete(bool isSuccess);
		public delegate void delegateSocialPostImageComplete(bool isSuccess);
		public delegate void delegateUploadSaveFileComplete(bool isSuccess);
		public delegate void delegateDownloadSaveFileComplete(string contents);
		public delegate void delegateDeleteSaveFileComplete(bool isSuccess);

		/// <summary>
		/// The purchase handlers carry the item id that was bought or failed, so one handler can
		/// serve every product.
		/// </summary>
		public delegate void IAPinitCompleteHandler(bool isSuccess);
		public delegate void IAPPurchaseCompleteHandler(string itemID);
		public delegate void IAPPurchaseFailedHandler(string itemID);
		public delegate void IAPRestoreCompleteHandler(bool isSuccess);
		public delegate void IAPFakePurchaseHandler(string itemID);
	}
}
