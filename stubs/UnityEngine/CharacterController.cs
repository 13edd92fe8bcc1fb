// Stand-in for UnityEngine.CharacterController: moves the transform on a floor at y = 0
namespace UnityEngine
{
	/// <summary>Character mover: Move shifts the transform; the floor is y = 0 (grounded when a move would go below it).</summary>
	public sealed class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0f;
			if (isGrounded) p.y = 0f;
			transform.position = p;
		}
	}
}
