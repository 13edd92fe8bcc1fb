// Stand-in for UnityEngine.Coroutine: a running IEnumerator stepped by the engine's frame loop
using System;
using System.Collections;

namespace UnityEngine
{
	/// <summary>Handle of a started coroutine.</summary>
	public sealed class Coroutine
	{
		internal enum Wait { NextFrame, Seconds, EndOfFrame }

		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal bool done;
		Wait wait;
		float resumeAt;
		int waitFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		/// <summary>Runs until the next yield.</summary>
		internal void Step()
		{
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); Stop(); return; }
			if (done) return;
			if (!more) { Stop(); return; }
			object y = routine.Current;
			waitFrame = Time.frameCount;
			if (y is WaitForSeconds w) { wait = Wait.Seconds; resumeAt = Time.time + w.seconds; return; }
			wait = y is WaitForEndOfFrame ? Wait.EndOfFrame : Wait.NextFrame;
		}

		/// <summary>True when the frame loop should resume it now (endOfFrame: in the end-of-frame phase).</summary>
		internal bool Due(bool endOfFrame)
		{
			if (done || waitFrame >= Time.frameCount && wait != Wait.EndOfFrame) return false;
			if (endOfFrame) return wait == Wait.EndOfFrame;
			return wait == Wait.NextFrame || wait == Wait.Seconds && Time.time >= resumeAt;
		}

		internal void Stop()
		{
			done = true;
			owner.liveCoroutines.Remove(this);
			EngineDriver.liveCoroutines.Remove(this);
		}
	}
}
