// Stand-in for UnityEngine.Coroutine: a running IEnumerator stepped by the engine's frame loop
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Handle of a startCalled coroutine; yield it to wait until it finishes.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait { NextFrame, Seconds, EndOfFrame, Other }

		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		readonly List<Coroutine> waiters = new List<Coroutine>();
		internal bool done;
		internal Wait wait;
		internal float resumeAt;
		internal int waitFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
			stack.Push(routine);
		}

		/// <summary>Runs until the next yield that waits; nested IEnumerators run inside it.</summary>
		internal void Step()
		{
			while (!done)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); Stop(); return; }
				if (done) return;
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) { Finish(); return; }
					continue;
				}
				object y = top.Current;
				waitFrame = Time.frameCount;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				if (y is Coroutine inner && !inner.done) { wait = Wait.Other; inner.waiters.Add(this); return; }
				if (y is WaitForSeconds w) { wait = Wait.Seconds; resumeAt = Time.time + w.seconds; return; }
				wait = y is WaitForEndOfFrame ? Wait.EndOfFrame : Wait.NextFrame;
				return;
			}
		}

		/// <summary>True when the frame loop should resume it now (endOfFrame: in the end-of-frame phase).</summary>
		internal bool Due(bool endOfFrame)
		{
			if (done || waitFrame >= Time.frameCount && wait != Wait.EndOfFrame) return false;
			if (endOfFrame) return wait == Wait.EndOfFrame;
			return wait == Wait.NextFrame || wait == Wait.Seconds && Time.time >= resumeAt;
		}

		void Finish()
		{
			Stop();
			foreach (Coroutine w in waiters) if (!w.done) w.Step();
		}

		internal void Stop()
		{
			done = true;
			owner.liveCoroutines.Remove(this);
			EngineDriver.liveCoroutines.Remove(this);
		}
	}
}
