// Stand-in for DOTween's Sequence: tweens and callbacks placed at times on one timeline.
using System.Collections.Generic;

namespace DG.Tweening
{
	/// <summary>
	/// A timeline of inserted tweens (owned and driven by the sequence's time) and callbacks (fired when the
	/// time passes theirs). Its duration is the latest end of its inserts.
	/// </summary>
	public sealed class Sequence : Tween
	{
		/// <summary>One insert: a tween or a callback at a time.</summary>
		sealed class Item
		{
			public float time;
			public Tween tween;
			public TweenCallback callback;
			public bool fired;
		}

		readonly List<Item> items = new List<Item>();
		float duration;

		internal Sequence() { }

		internal override float Duration { get { return duration; } }

		internal override void Startup() { }

		internal void Add(float time, Tween tween, TweenCallback callback)
		{
			if (tween != null) DOTween.tweens.Remove(tween);
			Item item = new Item { time = time, tween = tween, callback = callback };
			// Kept sorted by time (stable), so later inserts apply after earlier ones.
			int i = items.Count;
			while (i > 0 && items[i - 1].time > time) i--;
			items.Insert(i, item);
			float end = time + (tween != null ? tween.Duration : 0f);
			if (end > duration) duration = end;
		}

		internal override void Apply(float t)
		{
			foreach (Item item in items.ToArray()) {
				if (!active) return;
				if (t < item.time) break;
				if (item.callback != null) {
					if (item.fired) continue;
					item.fired = true;
					if (!killing) item.callback();
				} else if (item.tween.active && !item.tween.completed) {
					if (item.tween.TargetLost) item.tween.active = false;
					else item.tween.Goto(t - item.time);
				}
			}
		}

		/// <summary>Kills the inserted tweens with the sequence.</summary>
		internal override void OnKilled()
		{
			foreach (Item item in items)
				if (item.tween != null) item.tween.active = false;
		}
	}
}
