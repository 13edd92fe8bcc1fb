// Stand-in for DOTween's ShortcutExtensions46 (uGUI module): tweens of an Image's colour and a RectTransform's place and size.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	/// <summary>uGUI shortcuts. DOAnchorPos's snapping is accepted and ignored.</summary>
	public static class ShortcutExtensions46
	{
		/// <summary>Fades the colour's alpha to endValue.</summary>
		public static Tweener DOFade(this Image target, float endValue, float duration)
		{
			return DOTween.Register(new TweenerCore<float>(target, () => target.color.a,
				a => { Color c = target.color; c.a = a; target.color = c; }, s => endValue, Mathf.Lerp, duration));
		}

		/// <summary>Changes the colour to endValue.</summary>
		public static Tweener DOColor(this Image target, Color endValue, float duration)
		{
			return DOTween.Register(new TweenerCore<Color>(target, () => target.color, c => target.color = c, s => endValue, Color.Lerp, duration));
		}

		/// <summary>Moves anchoredPosition to endValue.</summary>
		public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
		{
			return DOTween.Register(new TweenerCore<Vector2>(target, () => target.anchoredPosition, v => target.anchoredPosition = v,
				s => endValue, Vector2.Lerp, duration));
		}

		/// <summary>Moves anchoredPosition3D to endValue.</summary>
		public static Tweener DOAnchorPos3D(this RectTransform target, Vector3 endValue, float duration)
		{
			return ShortcutExtensions.Make(target, () => target.anchoredPosition3D, v => target.anchoredPosition3D = v, endValue, duration);
		}

		/// <summary>Resizes sizeDelta to endValue.</summary>
		public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration)
		{
			return DOTween.Register(new TweenerCore<Vector2>(target, () => target.sizeDelta, v => target.sizeDelta = v,
				s => endValue, Vector2.Lerp, duration));
		}
	}
}
