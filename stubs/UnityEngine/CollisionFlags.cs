// Stand-in for UnityEngine.CollisionFlags: what a CharacterController.Move touched
namespace UnityEngine
{
	/// <summary>Sides a CharacterController collided on during Move.</summary>
	[System.Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
}
