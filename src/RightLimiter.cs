using UnityEngine;

/// <summary>
/// Marks the right end of a platform section, where the next chained section starts. Registered
/// with BorderLimiterManager while enabled.
/// </summary>
public class RightLimiter : MonoBehaviour {

	void OnEnable() {
		BorderLimiterManager.Register(this);
	}

	void OnDisable() {
		BorderLimiterManager.Unregister(this);
	}
}
