// Stand-in for UnityEngine.Input: keys, buttons, axes and mouse position fed by EngineDriver
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Input state of the current frame, as EngineDriver set it.</summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), taps = new HashSet<string>();
		static HashSet<string> down = new HashSet<string>(), nextDown = new HashSet<string>();
		static readonly HashSet<string> nextTaps = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Vector3 mouse;

		public static Vector3 mousePosition { get { return mouse; } }

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
		public static bool GetButton(string buttonName) { return Held("b" + buttonName); }
		public static bool GetKey(KeyCode key) { return Held("k" + key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains("k" + key); }

		static bool Held(string id) { return held.Contains(id) || taps.Contains(id); }

		/// <summary>Down (and held) during the next frame only.</summary>
		internal static void Press(string id) { nextDown.Add(id); nextTaps.Add(id); }

		/// <summary>Held from the next frame on (down in that frame), or released.</summary>
		internal static void Set(string id, bool isHeld)
		{
			if (!isHeld) held.Remove(id);
			else if (held.Add(id)) nextDown.Add(id);
		}

		internal static void BeginFrame()
		{
			down = nextDown;
			nextDown = new HashSet<string>();
			taps.UnionWith(nextTaps); nextTaps.Clear();
		}

		internal static void EndFrame() { down.Clear(); taps.Clear(); }

		internal static void Clear()
		{
			held.Clear(); taps.Clear(); down.Clear(); nextDown.Clear(); nextTaps.Clear();
			axes.Clear(); mouse = Vector3.zero;
		}
	}
}
