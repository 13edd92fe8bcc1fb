// Stand-in for DOTween's TweenExtensions: controls on a made tween.
namespace DG.Tweening
{
	/// <summary>IsActive, Kill and Play on a tween.</summary>
	public static class TweenExtensions
	{
		/// <summary>True until the tween is killed (tweens are killed when they complete).</summary>
		public static bool IsActive(this Tween t)
		{
			return t.active;
		}

		/// <summary>Kills the tween; with complete it first jumps to its end, firing its callbacks.</summary>
		public static void Kill(this Tween t, bool complete = false)
		{
			t.DoKill(complete);
		}

		/// <summary>Plays the tween; tweens already play from the update after they are made, so this only returns it.</summary>
		public static T Play<T>(this T t) where T : Tween
		{
			return t;
		}
	}
}
