// Stand-in for DOTween's ShortcutExtensions: tweens of a Transform's position, scale and rotation.
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>Transform shortcuts.</summary>
	public static class ShortcutExtensions
	{
		/// <summary>Moves position to endValue.</summary>
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
		{
			return Make(target, () => target.position, v => target.position = v, endValue, duration);
		}

		/// <summary>Moves localPosition to endValue.</summary>
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
		{
			return Make(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);
		}

		/// <summary>Scales localScale to endValue.</summary>
		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return Make(target, () => target.localScale, v => target.localScale = v, endValue, duration);
		}

		/// <summary>Turns localEulerAngles to endValue by the shortest way (Fast) or by endValue more (WorldAxisAdd).</summary>
		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return DOTween.Register(new TweenerCore<Vector3>(target, () => target.localEulerAngles, v => target.localEulerAngles = v,
				s => mode == RotateMode.WorldAxisAdd ? s + endValue
					: s + new Vector3(Shortest(endValue.x - s.x), Shortest(endValue.y - s.y), Shortest(endValue.z - s.z)),
				Vector3.Lerp, duration));
		}

		/// <summary>The angle difference d wrapped into -180..180.</summary>
		static float Shortest(float d)
		{
			d %= 360f;
			if (d > 180f) d -= 360f;
			if (d < -180f) d += 360f;
			return d;
		}

		/// <summary>A Vector3 tween of one target to a fixed end value.</summary>
		internal static Tweener Make(Object target, System.Func<Vector3> getter, System.Action<Vector3> setter, Vector3 endValue, float duration)
		{
			return DOTween.Register(new TweenerCore<Vector3>(target, getter, setter, s => endValue, Vector3.Lerp, duration));
		}
	}
}
