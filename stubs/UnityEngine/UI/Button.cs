// Stand-in for UnityEngine.UI.Button: a clickable UI control with an onClick event
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>UI button; a click is onClick.Invoke().</summary>
	public class Button : UIBehaviour
	{
		/// <summary>Event type of onClick.</summary>
		[Serializable]
		public class ButtonClickedEvent : UnityEvent { }

		[SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick { get { return m_OnClick; } }
	}
}
