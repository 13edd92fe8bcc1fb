// Stand-in for UnityEngine.UI.Slider: a value between a minimum and a maximum
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>UI slider; value is clamped to [minValue, maxValue].</summary>
	public class Slider : UIBehaviour
	{
		[SerializeField] float m_Value;

		public float minValue = 0f;
		public float maxValue = 1f;

		public float value { get { return m_Value; } set { m_Value = Mathf.Clamp(value, minValue, maxValue); } }
		public float normalizedValue { get { return maxValue == minValue ? 0f : (m_Value - minValue) / (maxValue - minValue); } }
	}
}
