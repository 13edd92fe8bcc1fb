/*
 * Contract for in-app purchasing: Purchase starts a buy by item ID, and the outcome comes back as
 * a complete, failed or cancelled event naming that ID. Restore reports only a success flag.
 */
using UnityEngine;

public delegate void IAPPurchaseCompleteHandler(string itemID);

public delegate void IAPPurchaseFailedHandler(string itemID);

public delegate void IAPPurchaseCancelledHandler(string itemID);

public delegate void IAPRestoreCompleteHandler(bool isSuccess);

public interface IIAPService{

	event IAPPurchaseCompleteHandler onPurchaseCompleteE;
	event IAPPurchaseFailedHandler onPurchaseFailedE;
	event IAPPurchaseCancelledHandler onPurchaseCanceledE;
	event IAPRestoreCompleteHandler onRestoreCompleteE;

	void Init();
	void Deinit();
	void Purchase(string itemID);
	string []GetAllPurchasableID();
	string GetLocalizedPriceString(string itemID);
}
