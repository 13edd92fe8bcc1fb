// Stand-in for DOTween's TweenSettingsExtensions: settings, callbacks and sequence inserts.
namespace DG.Tweening
{
	/// <summary>Chained settings of a tween and the inserts of a sequence.</summary>
	public static class TweenSettingsExtensions
	{
		/// <summary>Sets the id matched by DOTween.Kill(id).</summary>
		public static T SetId<T>(this T t, object id) where T : Tween
		{
			t.id = id;
			return t;
		}

		/// <summary>Called when the tween first plays.</summary>
		public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onStart = action;
			return t;
		}

		/// <summary>Called when the tween reaches its end.</summary>
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		/// <summary>With true the tween runs on unscaled time (so it moves while Time.timeScale is 0).</summary>
		public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
		{
			t.isIndependentUpdate = isIndependentUpdate;
			return t;
		}

		/// <summary>Puts t at time atPosition of the sequence, which then owns and drives it.</summary>
		public static Sequence Insert(this Sequence s, float atPosition, Tween t)
		{
			s.Add(atPosition, t, null);
			return s;
		}

		/// <summary>Calls callback when the sequence's time reaches atPosition.</summary>
		public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback)
		{
			s.Add(atPosition, null, callback);
			return s;
		}
	}
}
