namespace Fentaza.Framework
{
	/// <summary>
	/// The SDK's state flags. isViewShown and isInitComplete raise their events when set; the
	/// platform's login, views and matchmaking set the flags.
	/// </summary>
	public class FentazaSDKConfig : IFentazaSDKConfig
	{
		private bool _isViewShown;
		private bool _isInitComplete;

		public event FentazaSDKDelegate.delegateFentazaViewStateHandler onViewShowStateChangedEvent;
		public event FentazaSDKDelegate.delegateInitComplete onInitCompleteEvent;

		public bool isLoggedin { get; set; }
		public bool isInMatchmaking { get; set; }

		/// <summary>
		/// Raises onViewShowStateChangedEvent only when the value changes.
		/// </summary>
		public bool isViewShown {
			get { return _isViewShown; }
			set {
				if (_isViewShown == value)
					return;
				_isViewShown = value;
				if (onViewShowStateChangedEvent != null)
					onViewShowStateChangedEvent (value);
			}
		}

		public bool isInitComplete {
			get { return _isInitComplete; }
			set {
				_isInitComplete = value;
				if (onInitCompleteEvent != null)
					onInitCompleteEvent (value);
			}
		}
	}
}
