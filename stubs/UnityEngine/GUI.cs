// Stand-in for UnityEngine.GUI: immediate-mode GUI calls; buttons answer clicks queued by EngineDriver
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Immediate-mode GUI: nothing is drawn; Button returns true once per click queued on its text, or for
	/// the frame's click at a point inside its Rect (the first button drawn under it takes it).</summary>
	public class GUI
	{
		internal static readonly List<string> clicks = new List<string>();
		/// <summary>This frame's click in GUI coordinates (origin top left), until a button takes it.</summary>
		internal static Vector2? click;
		/// <summary>Where the current scroll view's content starts on screen, and whether the click lies inside its visible area.</summary>
		static Vector2 origin;
		static bool visible = true;
		static readonly Stack<KeyValuePair<Vector2, bool>> views = new Stack<KeyValuePair<Vector2, bool>>();

		public static bool Button(Rect position, string text)
		{
			if (clicks.Remove(text)) return true;
			if (!visible || !(click is Vector2 p) || !position.Contains(p - origin)) return false;
			click = null;
			return true;
		}
		public static void Box(Rect position, string text) { }
		public static void Label(Rect position, string text) { }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			views.Push(new KeyValuePair<Vector2, bool>(origin, visible));
			visible = visible && click is Vector2 p && position.Contains(p - origin);
			origin = origin + new Vector2(position.x, position.y) - scrollPosition;
			return scrollPosition;
		}
		public static void EndScrollView()
		{
			KeyValuePair<Vector2, bool> outer = views.Pop();
			origin = outer.Key;
			visible = outer.Value;
		}

		/// <summary>After the frame's OnGUI calls: a click no button took is dropped.</summary>
		internal static void EndPass()
		{
			click = null;
			views.Clear();
			origin = new Vector2();
			visible = true;
		}
	}
}
