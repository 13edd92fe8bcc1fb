// Stand-in for UnityEngine.SerializeField: marks a private field as set in the scene
namespace UnityEngine
{
	/// <summary>Private field serialized like a public one.</summary>
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class SerializeField : System.Attribute { }
}
