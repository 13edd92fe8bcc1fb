// Stand-in for UnityEngine.MonoBehaviour: script component with messages by name and coroutines
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Game script base. The engine calls Awake, OnEnable, Start, Update, OnGUI, OnDisable,
	/// OnDestroy, OnLevelWasLoaded(int) and OnApplicationFocus(bool) by name, private ones too.</summary>
	public class MonoBehaviour : Component
	{
		[NonSerialized] internal bool awakeCalled, enableCalled, startCalled;
		[NonSerialized] internal readonly List<Coroutine> liveCoroutines = new List<Coroutine>();

		/// <summary>Brings the Awake/OnEnable/OnDisable state in line with the object's activity.</summary>
		internal void RefreshState()
		{
			if (destroyed || attachedTo is null || EngineDriver.loading) return;
			if (!attachedTo.activeInHierarchy) StopAllCoroutines();
			if (attachedTo.activeInHierarchy && !awakeCalled)
			{
				awakeCalled = true;
				EngineDriver.Send(this, "Awake");
			}
			bool want = !destroyed && attachedTo.activeInHierarchy;
			if (want && !enableCalled) { enableCalled = true; EngineDriver.Send(this, "OnEnable"); }
			else if (!want && enableCalled) { enableCalled = false; EngineDriver.Send(this, "OnDisable"); }
		}

		/// <summary>Runs the routine to its first yield now; it then resumes as its yields say.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (attachedTo is null || !attachedTo.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(this, routine);
			liveCoroutines.Add(co);
			EngineDriver.liveCoroutines.Add(co);
			co.Step();
			return co;
		}

		public void StopCoroutine(Coroutine routine) { routine.Stop(); }

		public void StopAllCoroutines() { foreach (Coroutine co in liveCoroutines.ToArray()) co.Stop(); }
	}
}
