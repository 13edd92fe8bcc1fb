using UnityEngine;

/// <summary>
/// Root of a loaded platform section; platformData is the PlatformDetails it was built from.
/// Announces its removal so the lists of active sections drop it.
/// </summary>
public class Platform : MonoBehaviour {

	public PlatformDetails platformData;

	void OnDestroy() {
		GameplayEventsManager.OnPlatformActiveStateChanged(false, gameObject);
	}
}
