using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Unregisters the device from push notifications.
	/// </summary>
	public class UnregisterPushNotificationSignal : Signal {}
}
