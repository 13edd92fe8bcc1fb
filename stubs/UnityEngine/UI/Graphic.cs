// Stand-in for UnityEngine.UI.Graphic: a coloured UI element
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>UI element with a colour.</summary>
	public abstract class Graphic : UIBehaviour
	{
		[SerializeField] Color m_Color = Color.white;

		public virtual Color color { get { return m_Color; } set { m_Color = value; } }
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}
}
