// Stand-in for UnityEngine.Events.UnityEvent: a zero-argument event with run-time listeners
using System;

namespace UnityEngine.Events
{
	/// <summary>Event a UI control raises, e.g. Button.onClick.</summary>
	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { calls.Add(call); }

		/// <summary>Calls every listener in the order added.</summary>
		public void Invoke() { foreach (Delegate d in calls.ToArray()) ((UnityAction)d)(); }
	}
}
