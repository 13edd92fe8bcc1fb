// Stand-in for UnityEngine.Application: scene loading by name and quitting, through EngineDriver
namespace UnityEngine
{
	/// <summary>Application-level calls of the game.</summary>
	public static class Application
	{
		/// <summary>Loads the scene at the end of the current frame (EngineDriver.LoadScene).</summary>
		public static void LoadLevel(string name) { EngineDriver.pendingLevel = name; }
		public static void Quit() { EngineDriver.QuitRequested = true; }
	}
}
