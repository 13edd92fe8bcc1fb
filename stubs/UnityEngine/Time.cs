// Stand-in for UnityEngine.Time: frame time advanced by EngineDriver.Frame
namespace UnityEngine
{
	/// <summary>Scaled and unscaled frame time.</summary>
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
	}
}
