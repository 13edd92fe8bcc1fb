// Stand-in for UnityEngine.Events.UnityAction: the listener delegate of UnityEvent
namespace UnityEngine.Events
{
	/// <summary>Zero-argument event listener.</summary>
	public delegate void UnityAction();
}
