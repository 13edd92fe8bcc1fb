// Stand-in for UnityEngine.HideInInspector: editor-only marker, no effect here
namespace UnityEngine
{
	/// <summary>Field hidden in the Inspector (no effect).</summary>
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class HideInInspector : System.Attribute { }
}
