/*
 * Wraps the Unibill static biller behind the purchase service interface and turns its events into
 * this service's events. Init subscribes the handlers and starts the biller, and OnBillerReady
 * then sets isIAPready and raises onInitComplete with it. isIAPinProcess acts as a one-transaction
 * guard. Purchase and Restore set it and refuse to start while it is set, and the
 * purchase-complete, purchase-failed and restore handlers clear it. Destroy removes the same
 * handlers that Init added.
 */
using System;

using Unibill;
using UnityEngine;
using Facebook.Unity;

namespace Fentaza.Framework
{
	public class UnibillService : IIAPService
	{
		#region IIAPService implementation
		public event FentazaSDKDelegate.IAPPurchaseCompleteHandler onPurchaseComplete;
		public event FentazaSDKDelegate.IAPPurchaseFailedHandler onPurchaseFailed;
		public event FentazaSDKDelegate.IAPinitCompleteHandler onInitComplete;
		public event FentazaSDKDelegate.IAPRestoreCompleteHandler onRestoreComplete;
		public event FentazaSDKDelegate.IAPFakePurchaseHandler onFakePurchase;

		public bool isIAPready { get; private set; }
		public bool isIAPinProcess { get; private set; }

		public void Init() {
			TTDebug.Log("Init Unibill");

			Unibiller.onBillerReady += OnBillerReady;
			Unibiller.onPurchaseCompleteEvent += OnUnibillPurchaseComplete;
			Unibiller.onPurchaseFailed += OnUnibillPurchaseFailed;
			Unibiller.onTransactionsRestored += OnUnibillTransactionRestored;
			// Readiness starts false, and only OnBillerReady can set it to true.
			isIAPready = false;
			Unibiller.Initialise (null);
		}

		public void Destroy() {
			Unibiller.onBillerReady -= OnBillerReady;
			Unibiller.onPurchaseCompleteEvent -= OnUnibillPurchaseComplete;
			Unibiller.onPurchaseFailed -= OnUnibillPurchaseFailed;
			Unibiller.onTransactionsRestored -= OnUnibillTransactionRestored;
		}

		public void Purchase (string itemID)
		{
			if (isIAPinProcess) {
				Debug.LogWarning("[UNIBILL] : Biller in Process, Cannot do Transaction");
				return;
			}

			TTDebug.Log("Processing Transaction");

			isIAPinProcess = true;

			PurchasableItem purchasableItem = GetPurchasableItem (itemID);

			if (purchasableItem != null) {
				// The guard stays set until Unibill reports completion or failure through the
				// subscribed handlers.
				Unibiller.initiatePurchase(purchasableItem, string.Empty);
			} else {
				// An unknown id is reported as a failure immediately and frees the guard for the
				// next purchase.
				isIAPinProcess = false;
				if (onPurchaseFailed != null) {
					onPurchaseFailed.Invoke (itemID);
				}
			}
		}

		private PurchasableItem GetPurchasableItem(string itemID) {
			var purchasableItem = Unibiller.GetPurchasableItemById (itemID);
			Debug.Log(purchasableItem);
			return purchasableItem;
		}

		public void Restore ()
		{
			if (isIAPinProcess) {
				Debug.LogWarning("[UNIBILL] : Biller in Process, Cannot do Transaction");
				return;
			}

			TTDebug.Log("Restoring Transaction");

			isIAPinProcess = true;
			Unibiller.restoreTransactions ();
		}

		public string GetLocalizedPrice (string itemID)
		{
			PurchasableItem purchasableItem = GetPurchasableItem (itemID);
			if (purchasableItem != null) {
				return purchasableItem.localizedPriceString;
			}
			// Returns an empty string when the id has no purchasable item.
			return String.Empty;
		}

		private string GetItemID(PurchasableItem item) {
			return item.Id;
		}
		#endregion

		#region Delegates
		
		private void OnBillerReady(UnibillState state) {
			TTDebug.Log("Unibill Init Completed");

			switch (state)
			{
			case UnibillState.SUCCESS:
			// SUCCESS_WITH_ERRORS still counts as ready. Any state other than the three listed
			// leaves isIAPready unchanged.
			case UnibillState.SUCCESS_WITH_ERRORS:
				isIAPready = true;
				break;
			case UnibillState.CRITICAL_ERROR:
				isIAPready = false;
				break;
			}

			if (onInitComplete != null) {
				onInitComplete.Invoke(isIAPready);
			}
		}

		private void OnUnibillTransactionRestored(bool isSuccess) {
			// Clearing the guard before raising the event lets an onRestoreComplete handler start
			// a new transaction.
			isIAPinProcess = false;
			if (onRestoreComplete != null) {
				onRestoreComplete.Invoke(isSuccess);
			}
		}

		private void OnUnibillPurchaseComplete(PurchaseEvent purchaseEvent) {
			isIAPinProcess = false;

			// Analytics receives the item id, local price, currency symbol and receipt before
			// subscribers hear of the purchase.
			FentazaSDK.Analytics.SendIAPTransactionEvent(
				purchaseEvent.PurchasedItem.Id, purchaseEvent.PurchasedItem.priceInLocalCurrency,
				purchaseEvent.PurchasedItem.isoCurrencySymbol, purchaseEvent.Receipt,null);
			if (onPurchaseComplete != null) {
				onPurchaseComplete.Invoke(GetItemID(purchaseEvent.PurchasedItem));
			}
		}

		private void OnUnibillPurchaseFailed(PurchaseFailedEvent purchaseEvent) {
			isIAPinProcess = false;
			if (onPurchaseFailed != null) {
				onPurchaseFailed.Invoke(GetItemID(purchaseEvent.PurchasedItem));
			}
		}

		#endregion
	}
}
