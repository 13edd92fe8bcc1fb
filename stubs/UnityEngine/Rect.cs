// Stand-in for UnityEngine.Rect: a 2D rectangle (GUI layout)
using System;

namespace UnityEngine
{
	/// <summary>Rectangle by position and size.</summary>
	[Serializable]
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}
}
