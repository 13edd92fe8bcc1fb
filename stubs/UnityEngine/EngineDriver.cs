// Stand-in for the Unity player loop: the frame loop, scene loading and object registry, driven by the host and tests
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Not a Unity API: what the host and tests use to run the stand-in engine (scenes, assets, frames, input).</summary>
	public static class EngineDriver
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> liveCoroutines = new List<Coroutine>();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo>();
		/// <summary>True while a scene builder runs: Awake/OnEnable wait until the builder is done.</summary>
		internal static bool loading;
		internal static string pendingLevel;

		public static string CurrentScene { get; private set; }
		public static bool QuitRequested { get; internal set; }
		/// <summary>Every Debug.LogError/LogException message (exceptions thrown by messages and coroutines too) since Reset.</summary>
		public static List<string> Errors { get; } = new List<string>();

		/// <summary>Every live GameObject of the scene (roots and children; prefab assets not included).</summary>
		public static List<GameObject> Objects { get { return all.Where(g => !g.destroyed && !g.transform.root.attachedTo.isPrefab).ToList(); } }

		/// <summary>Destroys every object now, forgets scenes, assets, input and GUI clicks, restarts time.</summary>
		public static void Reset()
		{
			loading = false;
			foreach (GameObject g in all.ToArray()) if (g.transform.parentT is null) DestroyNow(g);
			all.Clear(); destroyQueue.Clear(); liveCoroutines.Clear();
			assets.Clear(); scenes.Clear(); Resources.cache.Clear(); Input.Clear(); GUI.clicks.Clear(); GUI.EndPass(); Errors.Clear();
			pendingLevel = null; CurrentScene = null; QuitRequested = false;
			Time.time = Time.deltaTime = Time.unscaledDeltaTime = 0f;
			Time.frameCount = 0; Time.timeScale = 1f;
		}

		/// <summary>Registers a scene builder; Application.LoadLevel(name) runs it. Its index (OnLevelWasLoaded) is the registration order.</summary>
		public static void RegisterScene(string name, Action build)
		{
			scenes.RemoveAll(s => s.Key == name);
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>Resources.Load(path) returns asset. A GameObject becomes a prefab asset (out of the scene, never active).</summary>
		public static void RegisterAsset(string path, Object asset)
		{
			if (asset is GameObject g) MakePrefab(g);
			assets[path] = asset;
		}

		/// <summary>A new prefab root: build it (children, components, fields) without any message running; Instantiate it to use it.</summary>
		public static GameObject CreatePrefab(string name)
		{
			GameObject g = new GameObject(name);
			g.isPrefab = true;
			return g;
		}

		static void MakePrefab(GameObject g)
		{
			g.transform.SetParent(null, false);
			g.isPrefab = true;
			RefreshTree(g);
		}

		/// <summary>Loads a scene at once: destroys what is not DontDestroyOnLoad, runs the builder, then Awake/OnEnable
		/// for its active objects and OnLevelWasLoaded(index) for every active object. Start comes before the first Update.</summary>
		public static void LoadScene(string name)
		{
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0) { Debug.LogError("Scene '" + name + "' couldn't be loaded: no builder registered"); return; }
			foreach (GameObject g in all.ToArray())
				if (!g.destroyed && g.transform.parentT is null && !g.dontDestroy && !g.isPrefab) DestroyNow(g);
			destroyQueue.RemoveAll(o => o.destroyed);
			CurrentScene = name;
			loading = true;
			try { scenes[index].Value(); }
			catch (Exception e) { Debug.LogException(e); }
			finally { loading = false; }
			foreach (GameObject g in all.ToArray()) RefreshOne(g);
			foreach (MonoBehaviour mb in Behaviours()) if (mb.awakeCalled && mb.attachedTo.activeInHierarchy) Send(mb, "OnLevelWasLoaded", index);
		}

		/// <summary>One frame of dt unscaled seconds: Start, Update, coroutines, OnGUI, end-of-frame coroutines,
		/// destroys, then a pending Application.LoadLevel.</summary>
		public static void Frame(float dt = 1f / 60f)
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame();

			// One snapshot serves the frame: a behaviour added later in it has not started, so it gets no Update or OnGUI.
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour mb in live) if (mb.enableCalled && !mb.startCalled && !mb.destroyed) RunStart(mb);
			foreach (MonoBehaviour mb in live) if (mb.enableCalled && mb.startCalled && !mb.destroyed) Send(mb, "Update");
			foreach (Coroutine co in liveCoroutines.ToArray()) if (co.Due(false)) co.Step();
			foreach (MonoBehaviour mb in live) if (mb.enableCalled && mb.startCalled && !mb.destroyed) Send(mb, "OnGUI");
			GUI.EndPass();
			foreach (Coroutine co in liveCoroutines.ToArray()) if (co.Due(true)) co.Step();

			while (destroyQueue.Count > 0)
			{
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				DestroyNow(o);
			}
			Input.EndFrame();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadScene(level);
			}
		}

		/// <summary>Frames of 1/60 s until seconds of unscaled time have passed.</summary>
		public static void Run(float seconds)
		{
			for (float t = 0f; t < seconds - 1e-4f; t += 1f / 60f) Frame();
		}

		public static void PressKey(KeyCode key) { Input.Press("k" + key); }
		public static void SetKey(KeyCode key, bool held) { Input.Set("k" + key, held); }
		public static void SetButton(string name, bool held) { Input.Set("b" + name, held); }
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }
		public static void SetMousePosition(Vector3 position) { Input.mouse = position; }

		/// <summary>The next GUI.Button call with this text returns true (once).</summary>
		public static void QueueGuiClick(string text) { GUI.clicks.Add(text); }

		/// <summary>A click at a point in GUI coordinates (origin top left) for the next frame's OnGUI calls.</summary>
		public static void QueueGuiClick(Vector2 point) { GUI.click = point; }

		/// <summary>Sends OnApplicationFocus(focus) to every active MonoBehaviour.</summary>
		public static void SendFocus(bool focus)
		{
			foreach (MonoBehaviour mb in Behaviours()) if (mb.awakeCalled && mb.attachedTo.activeInHierarchy) Send(mb, "OnApplicationFocus", focus);
		}

		/// <summary>"Root/Child/Sub": a scene root by name, then Transform.Find; active or not.</summary>
		public static GameObject Find(string path)
		{
			string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
			foreach (GameObject g in Objects)
			{
				if (g.transform.parentT is not null || g.objName != parts[0]) continue;
				if (parts.Length == 1) return g;
				Transform t = g.transform.Find(parts[1]);
				if (t is not null) return t.attachedTo;
			}
			return null;
		}

		static void RunStart(MonoBehaviour mb)
		{
			mb.startCalled = true;
			if (Send(mb, "Start") is System.Collections.IEnumerator routine) mb.StartCoroutine(routine);
		}

		/// <summary>Every live MonoBehaviour, in object creation then component order (a snapshot).</summary>
		internal static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in all.ToArray())
				if (!g.destroyed) foreach (Component c in g.components) if (c is MonoBehaviour mb && !mb.destroyed) list.Add(mb);
			return list;
		}

		internal static void RefreshOne(GameObject g)
		{
			if (g.destroyed) return;
			foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour mb) mb.RefreshState();
		}

		/// <summary>Runs the activation messages the object and its children are due after an active-state change.</summary>
		internal static void RefreshTree(GameObject g)
		{
			if (g is null || g.destroyed) return;
			RefreshOne(g);
			foreach (Transform child in g.transform.children.ToArray()) RefreshTree(child.attachedTo);
		}

		/// <summary>Destroys now: OnDisable and OnDestroy, then the object (and a GameObject's children) is gone.</summary>
		internal static void DestroyNow(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			if (obj is GameObject g)
			{
				g.transform.parentT?.children.Remove(g.transform);
				DestroyTree(g);
			}
			else if (obj is Transform) Debug.LogError("Destroying the transform component is not allowed.");
			else if (obj is Component c)
			{
				DestroyComponent(c);
				c.attachedTo?.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void DestroyTree(GameObject g)
		{
			foreach (Component c in g.components.ToArray()) DestroyComponent(c);
			foreach (Transform child in g.transform.children.ToArray()) DestroyTree(child.attachedTo);
			g.destroyed = true;
			g.transform.destroyed = true;
			all.Remove(g);
		}

		static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour mb)
			{
				mb.StopAllCoroutines();
				if (mb.enableCalled) { mb.enableCalled = false; Send(mb, "OnDisable"); }
				if (mb.awakeCalled) Send(mb, "OnDestroy");
				mb.StopAllCoroutines();  // none started by those messages outlives the component
			}
			c.destroyed = true;
		}

		/// <summary>Calls a method by name (public or private, declared anywhere in the class chain) with args;
		/// an exception is logged as Unity does. Returns the result (null when there is no such method).</summary>
		internal static object Send(Component target, string name, params object[] args)
		{
			Type type = target.GetType();
			Tuple<Type, string, int> key = Tuple.Create(type, name, args.Length);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			if (m == null) return null;
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return null;
		}
	}
}
