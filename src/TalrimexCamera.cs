using UnityEngine;

/// <summary>
/// The third-person camera. It sits under the character's pivot, so it moves with it, and turns
/// to the character's rotation each frame.
/// </summary>
public class TalrimexCamera : MonoBehaviour
{
	public void UpdateCamera(Quaternion targetRotation)
	{
		transform.rotation = targetRotation;
	}
}
