// Stand-in for DOTween's DOTween class: creates sequences, kills by id or target and drives every running tween each frame.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>
	/// The tween manager. Running tweens (not those owned by a sequence) are updated each frame by a hidden
	/// DOTweenComponent on a DontDestroyOnLoad GameObject, made when first needed and again if it was destroyed.
	/// </summary>
	public class DOTween
	{
		/// <summary>Running top-level tweens, in creation order.</summary>
		internal static readonly List<Tween> tweens = new List<Tween>();

		static DOTweenComponent updater;

		/// <summary>Makes the updater if there is none.</summary>
		public static void Init()
		{
			if (updater != null) return;
			// Tweens left from before the updater was destroyed (an engine reset) belong to a gone world.
			foreach (Tween t in tweens.ToArray()) t.active = false;
			tweens.Clear();
			GameObject go = new GameObject("[DOTween]");
			Object.DontDestroyOnLoad(go);
			updater = go.AddComponent<DOTweenComponent>();
		}

		/// <summary>A new empty sequence; it plays from the next update.</summary>
		public static Sequence Sequence()
		{
			return Register(new Sequence());
		}

		/// <summary>Kills the running tweens whose id equals id, or whose target is id.</summary>
		public static void Kill(object id)
		{
			foreach (Tween t in tweens.ToArray())
				if (t.active && (Equals(t.id, id) || (t.Target != null && ReferenceEquals(t.Target, id)))) t.DoKill(false);
		}

		/// <summary>Adds a new tween to the running ones (autoplay).</summary>
		internal static T Register<T>(T tween) where T : Tween
		{
			Init();
			tweens.Add(tween);
			return tween;
		}

		/// <summary>Advances each running tween by the scaled or unscaled frame time; tweens made meanwhile wait for the next frame.</summary>
		internal static void Update(float deltaTime, float unscaledDeltaTime)
		{
			foreach (Tween t in tweens.ToArray()) {
				if (!t.active) continue;
				if (t.TargetLost) {
					t.DoKill(false);
					continue;
				}
				t.Goto(t.elapsed + (t.isIndependentUpdate ? unscaledDeltaTime : deltaTime));
				if (t.completed) t.DoKill(false);
			}
		}
	}
}
