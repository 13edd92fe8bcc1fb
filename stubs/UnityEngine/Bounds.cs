// Stand-in for UnityEngine.Bounds: an axis-aligned box
using System;

namespace UnityEngine
{
	/// <summary>Axis-aligned bounding box by centre and size.</summary>
	[Serializable]
	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public Vector3 max { get { return center + size * 0.5f; } }
	}
}
