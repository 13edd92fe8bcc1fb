// Stand-in for DOTween's Tween: the timing, id, callbacks and life of a tween or sequence.
namespace DG.Tweening
{
	/// <summary>
	/// Base of tweeners and sequences. A tween starts on its first update (or when its sequence reaches it),
	/// moves by Goto and is killed when complete; killed tweens are inactive.
	/// </summary>
	public abstract class Tween
	{
		/// <summary>Id given by SetId, matched by DOTween.Kill(id).</summary>
		public object id;

		internal TweenCallback onStart;
		internal TweenCallback onComplete;
		/// <summary>Set by SetUpdate(true): driven by unscaled time.</summary>
		internal bool isIndependentUpdate;
		internal bool active = true;
		internal bool started;
		internal bool completed;
		internal float elapsed;
		/// <summary>Set while Kill(complete) jumps to the end: DOTween then skips a sequence's inserted callbacks.</summary>
		internal bool killing;

		internal abstract float Duration { get; }

		/// <summary>The object this tween changes, matched by DOTween.Kill(target).</summary>
		internal virtual object Target { get { return null; } }

		/// <summary>True when the object this tween changes was destroyed.</summary>
		internal virtual bool TargetLost { get { return false; } }

		/// <summary>Reads start values when the tween first plays.</summary>
		internal abstract void Startup();

		/// <summary>Applies the state at time t (0..Duration).</summary>
		internal abstract void Apply(float t);

		/// <summary>Moves to time t: starts the tween if needed, applies it and completes it at the end.</summary>
		internal void Goto(float t)
		{
			if (!started) {
				started = true;
				Startup();
				if (onStart != null) onStart();
				if (!active) return;
			}
			elapsed = t < Duration ? t : Duration;
			Apply(elapsed);
			if (active && !completed && elapsed >= Duration) {
				completed = true;
				if (onComplete != null) onComplete();
			}
		}

		/// <summary>Kills the tween, first jumping to its end (with callbacks) when complete is true.</summary>
		internal void DoKill(bool complete)
		{
			if (!active) return;
			if (complete && !completed) { killing = true; Goto(Duration); }
			active = false;
			DOTween.tweens.Remove(this);
			OnKilled();
		}

		/// <summary>Called once the tween is killed.</summary>
		internal virtual void OnKilled() { }
	}
}
