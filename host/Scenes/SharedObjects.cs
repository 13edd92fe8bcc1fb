using UnityEngine;

namespace Host
{
	/// <summary>
	/// What every scene holds: an Essentials object whose prefabs are the game's managers; it spawns them
	/// once and keeps them across loads.
	/// </summary>
	public static class SharedObjects
	{
		public static void Build()
		{
			var essentials = SceneKit.Add<Essentials>("Essentials");
			essentials.objectsToLoad = new[] { Manager<SceneManager>(), Manager<AudioManager>(), Manager<TutorialManager>(), Manager<BatteryManager>(), Manager<ConsumableManager>() };
		}

		static GameObject Manager<T>() where T : Component
		{
			var prefab = EngineDriver.CreatePrefab(typeof(T).Name);
			SceneKit.Fill(prefab.AddComponent<T>());
			return prefab;
		}
	}
}
