// Stand-in for UnityEngine.Events.UnityEventBase: the listener list of a UnityEvent
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	/// <summary>Holds the run-time listeners (not copied by Instantiate, as in Unity).</summary>
	[Serializable]
	public abstract class UnityEventBase
	{
		[NonSerialized] internal List<Delegate> calls = new List<Delegate>();

		public void RemoveAllListeners() { calls.Clear(); }
	}
}
