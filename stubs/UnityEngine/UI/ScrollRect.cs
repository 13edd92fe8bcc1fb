// Stand-in for UnityEngine.UI.ScrollRect: a scroll view's horizontal scroll position
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>Scroll view; the position is stored (0 = left, 1 = right).</summary>
	public class ScrollRect : UIBehaviour
	{
		public float horizontalNormalizedPosition;
	}
}
