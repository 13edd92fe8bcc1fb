// Stand-in for UnityEngine.UI.Slider: a value between 0 and a maximum
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>UI slider; value is clamped to [0, maxValue].</summary>
	public class Slider : UIBehaviour
	{
		[SerializeField] float m_Value;

		public float maxValue = 1f;

		public float value { get { return m_Value; } set { m_Value = Mathf.Clamp(value, 0f, maxValue); } }
	}
}
