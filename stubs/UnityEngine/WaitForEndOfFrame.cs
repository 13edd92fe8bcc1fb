// Stand-in for UnityEngine.WaitForEndOfFrame: resumes a coroutine at the end of the frame
namespace UnityEngine
{
	/// <summary>Coroutine wait until the current frame ends.</summary>
	public sealed class WaitForEndOfFrame { }
}
