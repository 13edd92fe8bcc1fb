// Stand-in for UnityEngine.CanvasGroup: group alpha and raycast blocking of a UI subtree
namespace UnityEngine
{
	/// <summary>UI group settings (stored only).</summary>
	public sealed class CanvasGroup : Component
	{
		public float alpha = 1f;
		public bool interactable = true;
		public bool blocksRaycasts = true;
	}
}
