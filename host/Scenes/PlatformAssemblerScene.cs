using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builds the objects of the PlatformAssembler scene: the PlatformAssemblerController with its game
	/// camera, and the section it edits (a platform data file loaded into the scene). Also registers the
	/// editor's element prefabs, which both editor scenes load.
	/// </summary>
	public static class PlatformAssemblerScene
	{
		/// <summary>The element folders' root, relative to the working directory (the project root).</summary>
		const string ElementsRoot = "Assets/@Gameplay Assets/@Loadable Assets/Resources/";

		public static void Build()
		{
			RegisterElementPrefabs();
			var controller = SceneKit.Add<PlatformAssemblerController>("PlatformAssembler");
			controller.gameCamera = SceneKit.Child("Main Camera", null);
			// The section being edited; it is activated, and announced to the controller, on the next frame.
			var section = (PlatformDetails)Resources.Load("Platform-Flat");
			controller.StartCoroutine(section.LoadPlatformToScene(Vector3.zero, Vector3.zero, true));
		}

		/// <summary>
		/// Every ".prefab" file under the element folders is a blank prefab registered at its path below
		/// Resources without the extension ("Enemies/Enemy-00-01"): a GameObject with the components the file
		/// lists, e.g. {"components": ["PlatformBase", "Collider"], "scale": [50, 1, 1]}.
		/// </summary>
		public static void RegisterElementPrefabs()
		{
			foreach (string file in Directory.GetFiles(ElementsRoot, "*.prefab", SearchOption.AllDirectories))
			{
				string path = Path.ChangeExtension(Path.GetRelativePath(ElementsRoot, file), null).Replace('\\', '/');
				if (Resources.Load(path) is GameObject) continue;
				var prefab = EngineDriver.CreatePrefab(Path.GetFileName(path));
				using var doc = JsonDocument.Parse(File.ReadAllText(file));
				foreach (var c in doc.RootElement.GetProperty("components").EnumerateArray())
					prefab.AddComponent(CommandRunner.FindType(c.GetString()));
				if (doc.RootElement.TryGetProperty("scale", out var s))
					prefab.transform.localScale = new Vector3(s[0].GetSingle(), s[1].GetSingle(), s[2].GetSingle());
				EngineDriver.RegisterAsset(path, prefab);
			}
		}
	}
}
