// Stand-in for UnityEngine.Texture2D: a blank texture
namespace UnityEngine
{
	/// <summary>Texture placeholder (no pixels).</summary>
	public sealed class Texture2D : Object { }
}
