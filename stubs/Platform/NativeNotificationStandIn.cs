// Stand-in for the device's local notifications: schedules them on engine time; Tap plays the user opening a delivered one.
using System.Collections.Generic;
using Fentaza.Framework;
using UnityEngine;

namespace Fentaza.Platform
{
	/// <summary>
	/// Notifications are kept by id until cancelled or tapped; one is delivered once its delay has
	/// passed (Time.time).
	/// </summary>
	public class NativeNotificationStandIn : ITTNativeNotification
	{
		/// <summary>The instance the SDK initialised (Tap acts on it).</summary>
		public static NativeNotificationStandIn Current { get; private set; }

		public event NativeNotificationHandler OnNotificationClicked;
		/// <summary>Scheduled notifications by id: their data and delivery time.</summary>
		public readonly Dictionary<int, (Dictionary<string, string> Data, float DeliverAt)> Notifications = new Dictionary<int, (Dictionary<string, string>, float)> ();

		public void Init (GameObject caller)
		{
			Current = this;
		}

		public void CleanUp ()
		{
			if (Current == this)
				Current = null;
		}

		public void CreateNotification (int id, string title, string text, Dictionary<string, string> data, bool enableLight, bool enableSound, bool enableVibrate, float delay, string iconPath)
		{
			Notifications [id] = (data, Time.time + delay);
			Debug.Log ("[Notifications] #" + id + " \"" + title + "\" scheduled in " + delay + " s");
		}

		public void CancelScheduledNotification (int id)
		{
			Notifications.Remove (id);
			Debug.Log ("[Notifications] #" + id + " cancelled");
		}

		public void CancelAllScheduledNotification ()
		{
			Notifications.Clear ();
			Debug.Log ("[Notifications] all cancelled");
		}

		/// <summary>
		/// The user taps notification id: once delivered, it is removed and its data reported.
		/// </summary>
		public static void Tap (int id)
		{
			(Dictionary<string, string> Data, float DeliverAt) notification;
			if (Current == null || !Current.Notifications.TryGetValue (id, out notification) || Time.time < notification.DeliverAt) {
				Debug.Log ("[Notifications] #" + id + " is not delivered");
				return;
			}
			Current.Notifications.Remove (id);
			Debug.Log ("[Notifications] #" + id + " tapped");
			if (Current.OnNotificationClicked != null)
				Current.OnNotificationClicked (notification.Data);
		}
	}
}
