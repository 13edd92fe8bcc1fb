using System;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// One builder per scene the code loads; a builder makes the scene's objects and sets their fields as
	/// the scene file would. Every scene also holds the shared objects (SharedObjects).
	/// </summary>
	public static class Scenes
	{
		/// <summary>The scene the game starts in.</summary>
		public const string First = "FreedomMain";

		public static void RegisterAll()
		{
			Register(First, FreedomMainScene.Build);
			Register("FreedomArmory", FreedomArmoryScene.Build);
			Register("GurlGame", GurlGameScene.Build);
			Register("FreedomResult", FreedomResultScene.Build);
			Register("PlatformAssembler", PlatformAssemblerScene.Build);
			Register("EditorLevelTester", EditorLevelTesterScene.Build);
			Register("ThirdPersonRoom", ThirdPersonRoomScene.Build);
		}

		static void Register(string name, Action build)
		{
			EngineDriver.RegisterScene(name, () => { SharedObjects.Build(); build(); });
		}
	}
}
