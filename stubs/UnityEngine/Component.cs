// Stand-in for UnityEngine.Component: something attached to a GameObject
using System;

namespace UnityEngine
{
	/// <summary>Base of everything a GameObject carries; lookups go through its GameObject.</summary>
	public class Component : Object
	{
		[NonSerialized] internal GameObject attachedTo;

		public GameObject gameObject { get { return attachedTo; } }
		public Transform transform { get { return attachedTo?.transform; } }

		public T GetComponent<T>() { return attachedTo.GetComponent<T>(); }
		public T[] GetComponents<T>() { return attachedTo.GetComponents<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return attachedTo.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return attachedTo.GetComponentsInChildren<T>(includeInactive); }
	}
}
