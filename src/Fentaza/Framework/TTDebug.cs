namespace Fentaza.Framework
{
	/// <summary>
	/// The SDK's log, written to the engine's Debug log. Lives in Fentaza.Framework so that
	/// TTDebug.Log binds to this class, not to the TTDebug namespace.
	/// </summary>
	public static class TTDebug
	{
		public static void Log (object message)
		{
			UnityEngine.Debug.Log (message);
		}

		public static void LogWarning (object message)
		{
			UnityEngine.Debug.LogWarning (message);
		}
	}
}
