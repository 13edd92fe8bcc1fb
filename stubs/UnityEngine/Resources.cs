// Stand-in for UnityEngine.Resources: registered assets, else files under folders named "Resources"
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	/// <summary>Loads assets by path: EngineDriver.RegisterAsset first, then Resources folders on disk
	/// (text files as TextAsset, ".asset" JSON {"type": "ClassName", ...} as that ScriptableObject).</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static List<string> folders;
		/// <summary>The working directory folders was gathered under; a change of directory gathers again.</summary>
		static string foldersRoot;
		static readonly JsonSerializerOptions json = new JsonSerializerOptions
		{
			IncludeFields = true, Converters = { new JsonStringEnumConverter() }
		};

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }

		/// <summary>The asset at path (no extension), or null.</summary>
		public static Object Load(string path)
		{
			if (EngineDriver.assets.TryGetValue(path, out Object asset) && asset) return asset;
			if (cache.TryGetValue(path, out Object cached)) return cached;
			foreach (string folder in Folders())
			{
				string dir = Path.GetDirectoryName(Path.Combine(folder, path));
				if (!Directory.Exists(dir)) continue;
				string file = Directory.GetFiles(dir).FirstOrDefault(f => !f.EndsWith(".meta") &&
					string.Equals(Path.GetFileNameWithoutExtension(f), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase));
				if (file == null) continue;
				Object loaded = file.EndsWith(".asset") ? LoadAsset(file) : new TextAsset(File.ReadAllText(file));
				loaded.name = Path.GetFileNameWithoutExtension(file);
				return cache[path] = loaded;
			}
			return null;
		}

		/// <summary>The ScriptableObject a ".asset" JSON file describes (its fields, public or not, from the same-named members).</summary>
		static Object LoadAsset(string file)
		{
			using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file));
			string typeName = doc.RootElement.GetProperty("type").GetString();
			Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
				.First(t => t.Name == typeName && typeof(ScriptableObject).IsAssignableFrom(t));
			ScriptableObject so = ScriptableObject.CreateInstance(type);
			foreach (JsonProperty p in doc.RootElement.EnumerateObject())
			{
				if (p.Name == "type") continue;
				FieldInfo f = type.GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				f.SetValue(so, JsonSerializer.Deserialize(p.Value.GetRawText(), f.FieldType, json));
			}
			return so;
		}

		/// <summary>&lt;AppContext.BaseDirectory&gt;/Resources, then every "Resources" folder under the current directory (not bin/obj).</summary>
		static List<string> Folders()
		{
			if (folders != null && foldersRoot == Directory.GetCurrentDirectory()) return folders;
			foldersRoot = Directory.GetCurrentDirectory();
			folders = new List<string> { Path.Combine(AppContext.BaseDirectory, "Resources") };
			Stack<string> todo = new Stack<string>();
			todo.Push(Directory.GetCurrentDirectory());
			while (todo.Count > 0)
			{
				string dir = todo.Pop();
				string[] subs;
				try { subs = Directory.GetDirectories(dir); } catch (Exception) { continue; }
				foreach (string sub in subs)
				{
					string n = Path.GetFileName(sub);
					if (n == "bin" || n == "obj" || n.StartsWith(".") || n == "node_modules") continue;
					if (n == "Resources") folders.Add(sub);
					todo.Push(sub);
				}
			}
			return folders;
		}
	}
}
