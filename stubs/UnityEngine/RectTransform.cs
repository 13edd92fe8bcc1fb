// Stand-in for UnityEngine.RectTransform: a Transform with UI size; every GameObject carries one
namespace UnityEngine
{
	/// <summary>UI transform: anchoredPosition is localPosition's x/y, sizeDelta is stored.</summary>
	public sealed class RectTransform : Transform
	{
		internal Vector2 size = new Vector2(100f, 100f);

		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPos.x, localPos.y); }
			set { localPos = new Vector3(value.x, value.y, localPos.z); }
		}

		public Vector3 anchoredPosition3D { get { return localPos; } set { localPos = value; } }
		public Vector2 sizeDelta { get { return size; } set { size = value; } }
	}
}
