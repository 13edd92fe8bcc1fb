using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Knows the live right limiters of the loaded platform sections. Instance is made on first use
/// when the scene has none.
/// </summary>
public class BorderLimiterManager : MonoBehaviour {

	static BorderLimiterManager instance;
	static readonly List<RightLimiter> limiters = new List<RightLimiter>();

	public static BorderLimiterManager Instance {
		get {
			if (!instance) {
				instance = new GameObject("BorderLimiterManager").AddComponent<BorderLimiterManager>();
			}
			return instance;
		}
	}

	void Awake() {
		instance = this;
	}

	public static void Register(RightLimiter limiter) {
		limiters.Add(limiter);
	}

	public static void Unregister(RightLimiter limiter) {
		limiters.Remove(limiter);
	}

	/// <summary>
	/// World position of the limiter furthest right, or zero while no section is loaded.
	/// </summary>
	public Vector3 GetRightMostLimiterPosition() {
		Vector3 result = Vector3.zero;
		bool found = false;
		for (int i = 0; i < limiters.Count; i++) {
			Vector3 pos = limiters[i].transform.position;
			if (!found || pos.x > result.x) {
				result = pos;
				found = true;
			}
		}
		return result;
	}
}
