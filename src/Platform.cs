using UnityEngine;

/// <summary>
/// Root of a loaded platform section; platformData is the PlatformDetails it was built from.
/// Announces when it leaves play (deactivated, or destroyed while active) so the lists of active
/// sections drop it.
/// </summary>
public class Platform : MonoBehaviour {

	public PlatformDetails platformData;

	void OnDisable() {
		GameplayEventsManager.OnPlatformActiveStateChanged(false, gameObject);
	}
}
