// Stand-in for UnityEngine.Collider: a unit box around the transform
namespace UnityEngine
{
	/// <summary>Collider; its bounds are a size-1 box at the transform's position scaled by its lossy scale.</summary>
	public class Collider : Component
	{
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
}
