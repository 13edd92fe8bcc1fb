/*
 * Declares a contract for scheduling and cancelling native notifications, with an event raised
 * when one is clicked.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Fentaza.Framework
{
    public interface ITTNativeNotification
    {
		event NativeNotificationHandler OnNotificationClicked;

		// FUNCS
		void Init(GameObject caller);
		void CleanUp();
		
		/// <summary>
		/// The id passed here is the key that CancelScheduledNotification later takes.
		/// </summary>
		void CreateNotification(int id, string title, string text, Dictionary<string, string> data, bool enableLight,
			bool enableSound, bool enableVibrate, float delay, string iconPath);
		void CancelScheduledNotification(int id);
		void CancelAllScheduledNotification();
    }

}
