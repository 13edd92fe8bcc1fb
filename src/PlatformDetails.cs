using UnityEngine;
using System.Collections;

/// <summary>
/// A platform section's data (a ".asset" JSON file in the platform data Resources folder): the
/// base pieces from left to right, each baseLength wide. LoadPlatformToScene builds the section.
/// </summary>
public class PlatformDetails : ScriptableObject {

	/// <summary>Piece names, "PlatformBase-xx-NN" with NN a PlatformNames value.</summary>
	public string[] bases = new string[0];
	public float baseLength = 10f;

	/// <summary>
	/// Builds the section at position with the given euler rotation: a Platform root, one
	/// PlatformBase with a collider per piece and a RightLimiter at the right end. It is
	/// activated (and announced through GameplayEventsManager) a frame later, after the caller
	/// has moved on to its next state.
	/// </summary>
	public IEnumerator LoadPlatformToScene(Vector3 position, Vector3 rotation, bool isActive) {
		GameObject root = new GameObject(name);
		root.SetActive(false);
		root.transform.position = position;
		root.transform.eulerAngles = rotation;
		root.AddComponent<Platform>().platformData = this;

		for (int i = 0; i < bases.Length; i++) {
			GameObject piece = new GameObject(bases[i]);
			piece.transform.SetParent(root.transform, false);
			piece.transform.localPosition = new Vector3((i + 0.5f) * baseLength, 0, 0);
			piece.transform.localScale = new Vector3(baseLength, 1, 1);
			piece.AddComponent<PlatformBase>();
			piece.AddComponent<Collider>();
		}

		GameObject limiter = new GameObject("RightLimiter");
		limiter.transform.SetParent(root.transform, false);
		limiter.transform.localPosition = new Vector3(bases.Length * baseLength, 0, 0);
		limiter.AddComponent<RightLimiter>();

		yield return null;

		root.SetActive(isActive);
		if (isActive) {
			GameplayEventsManager.OnPlatformActiveStateChanged(true, root);
		}
	}
}
