// Stand-in for DOTween's TweenerCore: the concrete tweener of a value of type T.
using System;

namespace DG.Tweening
{
	/// <summary>
	/// Tweens a value read by getter and written by setter. The end value is made from the start value
	/// (so relative tweens work) when the tween starts; interpolation is eased with OutQuad.
	/// </summary>
	internal sealed class TweenerCore<T> : Tweener
	{
		UnityEngine.Object target;
		Func<T> getter;
		Action<T> setter;
		Func<T, T> endFromStart;
		Func<T, T, float, T> lerp;
		float duration;
		T startValue;
		T endValue;

		public TweenerCore(UnityEngine.Object target, Func<T> getter, Action<T> setter, Func<T, T> endFromStart, Func<T, T, float, T> lerp, float duration)
		{
			this.target = target;
			this.getter = getter;
			this.setter = setter;
			this.endFromStart = endFromStart;
			this.lerp = lerp;
			this.duration = duration;
		}

		internal override float Duration { get { return duration; } }

		internal override object Target { get { return target; } }

		internal override bool TargetLost { get { return target == null; } }

		internal override void Startup()
		{
			startValue = getter();
			endValue = endFromStart(startValue);
		}

		internal override void Apply(float t)
		{
			if (TargetLost) return;
			setter(lerp(startValue, endValue, duration <= 0f ? 1f : OutQuad(t / duration)));
		}
	}
}
