using UnityEngine;

/// <summary>
/// Slowly turns the armor model in the showroom while auto pose is on.
/// </summary>
public class TalrimexAutoPose : MonoBehaviour
{
	/// <summary>Degrees per second about the up axis.</summary>
	public float RotateSpeed = 20f;
	public bool isAutoPose;

	public void StartAutoPose()
	{
		isAutoPose = true;
	}

	public void StopAutoPose()
	{
		isAutoPose = false;
	}

	void Update()
	{
		if (isAutoPose)
			transform.Rotate(Vector3.up * RotateSpeed * Time.deltaTime);
	}
}
