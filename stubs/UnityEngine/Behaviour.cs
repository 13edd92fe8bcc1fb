// Stand-in for UnityEngine.Behaviour: a component that can be enabled and disabled
namespace UnityEngine
{
	/// <summary>Component with an enabled switch (a MonoBehaviour gets OnEnable/OnDisable from it).</summary>
	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (this is MonoBehaviour mb) mb.RefreshState();
			}
		}

		public bool isActiveAndEnabled { get { return m_Enabled && attachedTo is not null && attachedTo.activeInHierarchy; } }
	}
}
