// Stand-in for UnityEngine.Texture2D: a blank texture with a size
namespace UnityEngine
{
	/// <summary>Texture placeholder (no pixels).</summary>
	public sealed class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
}
