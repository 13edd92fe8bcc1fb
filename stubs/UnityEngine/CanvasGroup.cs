// Stand-in for UnityEngine.CanvasGroup: raycast blocking of a UI subtree
namespace UnityEngine
{
	/// <summary>UI group settings (stored only).</summary>
	public sealed class CanvasGroup : Component
	{
		public bool blocksRaycasts = true;
	}
}
