// Stand-in for UnityEngine.Sprite: a blank image placeholder known by its name
namespace UnityEngine
{
	/// <summary>Image reference; only its name matters here.</summary>
	public sealed class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}
}
