namespace Fentaza.Framework
{
	/// <summary>
	/// The SDK's state flags and the events raised when they change.
	/// </summary>
	public interface IFentazaSDKConfig
	{
		bool isLoggedin { get; }
		bool isViewShown { get; }
		bool isInitComplete { get; }
		bool isInMatchmaking { get; }

		event FentazaSDKDelegate.delegateFentazaViewStateHandler onViewShowStateChangedEvent;
		event FentazaSDKDelegate.delegateInitComplete onInitCompleteEvent;
	}
}
