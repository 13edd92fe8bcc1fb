using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Registers the device for push notifications.
	/// </summary>
	public class RegisterPushNotificationSignal : Signal {}
}
