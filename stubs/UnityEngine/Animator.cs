// Stand-in for UnityEngine.Animator: records the triggers the code sets
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Animation controller; plays nothing, keeps the triggers asked of it for the host and tests.</summary>
	public class Animator : Component
	{
		/// <summary>Every SetTrigger name, in call order.</summary>
		public readonly List<string> Triggers = new List<string>();

		public void SetTrigger(string name) { Triggers.Add(name); }
		public void ResetTrigger(string name) { }
		public void SetFloat(string name, float value) { }
	}
}
