// Stand-in for the device services behind the SDK (crash reporter, feedback form, push registration): logs each request instead of crashing or reaching a device service.
using Fentaza.Framework;
using SystemInfo = UnityEngine.SystemInfo;
using Debug = UnityEngine.Debug;

namespace Fentaza.Platform
{
	/// <summary>
	/// Logs each request; unregistering a device that is not registered does nothing.
	/// </summary>
	public class DeviceServicesStandIn
	{
		[Inject] public ForceAppCrashSignal forceAppCrash { get; set; }
		[Inject] public ShowFeedbackFormSignal showFeedbackForm { get; set; }
		[Inject] public RegisterPushNotificationSignal registerPush { get; set; }
		[Inject] public UnregisterPushNotificationSignal unregisterPush { get; set; }

		public bool PushRegistered;

		[PostConstruct]
		public void Listen ()
		{
			forceAppCrash.AddListener (() => Report ("forced crash"));
			showFeedbackForm.AddListener (() => Report ("feedback form"));
			registerPush.AddListener (() => {
				PushRegistered = true;
				Report ("push registered " + SystemInfo.deviceUniqueIdentifier);
			});
			unregisterPush.AddListener (() => {
				if (PushRegistered)
					Report ("push unregistered");
				PushRegistered = false;
			});
		}

		private void Report (string line)
		{
			Debug.Log ("[Device services] " + line);
		}
	}
}
