// Stand-in for UnityEngine.UI.ScrollRect: a scroll view's content and scroll position
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>Scroll view; positions are stored (0 = left/bottom, 1 = right/top).</summary>
	public class ScrollRect : UIBehaviour
	{
		public RectTransform content;
		public float horizontalNormalizedPosition;
		public float verticalNormalizedPosition;
	}
}
