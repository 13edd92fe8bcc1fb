// Stand-in for UnityEngine.UI.Text: a UI label
namespace UnityEngine.UI
{
	/// <summary>UI text label.</summary>
	public class Text : Graphic
	{
		[SerializeField] string m_Text = "";

		public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
	}
}
