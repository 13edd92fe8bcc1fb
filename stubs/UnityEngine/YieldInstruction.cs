// Stand-in for UnityEngine.YieldInstruction: base of what coroutines yield
namespace UnityEngine
{
	/// <summary>Base of the engine's coroutine wait objects.</summary>
	public class YieldInstruction { }
}
