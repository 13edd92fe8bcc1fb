// Stand-in for UnityEngine.GUI: immediate-mode GUI calls; buttons answer clicks queued by EngineDriver
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Immediate-mode GUI: nothing is drawn; Button returns true once per click queued on its text.</summary>
	public class GUI
	{
		internal static readonly List<string> clicks = new List<string>();

		public static bool Button(Rect position, string text) { return clicks.Remove(text); }
		public static void Box(Rect position, string text) { }
		public static void Label(Rect position, string text) { }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
		public static void EndScrollView() { }
	}
}
