// Stand-in for UnityEngine.Animator: records the parameters and states the code sets
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Animation controller; plays nothing, keeps what was asked of it for the host and tests.</summary>
	public class Animator : Behaviour
	{
		/// <summary>Every SetTrigger name, in call order.</summary>
		public readonly List<string> Triggers = new List<string>();
		/// <summary>Triggers set and not yet reset.</summary>
		public readonly HashSet<string> PendingTriggers = new HashSet<string>();
		public readonly Dictionary<string, float> Floats = new Dictionary<string, float>();
		public readonly Dictionary<string, bool> Bools = new Dictionary<string, bool>();
		/// <summary>Last state passed to Play.</summary>
		public string State;

		public void SetTrigger(string name) { Triggers.Add(name); PendingTriggers.Add(name); }
		public void ResetTrigger(string name) { PendingTriggers.Remove(name); }
		public void SetFloat(string name, float value) { Floats[name] = value; }
		public float GetFloat(string name) { return Floats.TryGetValue(name, out float v) ? v : 0f; }
		public void SetBool(string name, bool value) { Bools[name] = value; }
		public bool GetBool(string name) { return Bools.TryGetValue(name, out bool v) && v; }
		public void Play(string stateName) { State = stateName; }
	}
}
