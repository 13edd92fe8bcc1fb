namespace Fentaza.Framework
{
	/// <summary>
	/// The SDK's in-app purchase service (UnibillService). Not the game's global IIAPService:
	/// inside Fentaza.Framework this one is meant.
	/// </summary>
	public interface IIAPService
	{
		event FentazaSDKDelegate.IAPinitCompleteHandler onInitComplete;
		event FentazaSDKDelegate.IAPPurchaseCompleteHandler onPurchaseComplete;
		event FentazaSDKDelegate.IAPPurchaseFailedHandler onPurchaseFailed;
		event FentazaSDKDelegate.IAPRestoreCompleteHandler onRestoreComplete;
		event FentazaSDKDelegate.IAPFakePurchaseHandler onFakePurchase;

		bool isIAPready { get; }

		void Init();
		void Purchase(string itemID);
		void Restore();
		string GetLocalizedPrice(string itemID);
	}
}
