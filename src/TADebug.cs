using UnityEngine;

/// <summary>
/// The game's logger: each line is tagged with the feature that wrote it and goes to the Unity console.
/// </summary>
public static class TADebug
{
	public static void Log(DebugFeature feature, string message)
	{
		Debug.Log("[" + feature + "] " + message);
	}

	public static void LogWarning(DebugFeature feature, string message)
	{
		Debug.LogWarning("[" + feature + "] " + message);
	}
}
