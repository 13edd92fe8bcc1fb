// Stand-in for UnityEngine.CustomYieldInstruction: a coroutine wait that polls keepWaiting each frame
using System.Collections;

namespace UnityEngine
{
	/// <summary>Yield it from a coroutine to wait while keepWaiting is true (checked once a frame).</summary>
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}
}
