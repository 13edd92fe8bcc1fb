// Stand-in for DOTween's Tweener: a tween of one value (made by the shortcut extensions).
namespace DG.Tweening
{
	/// <summary>A tween that moves one value of one object from its value at start to a target.</summary>
	public abstract class Tweener : Tween
	{
		/// <summary>DOTween's default ease, OutQuad: fraction of the way done at time fraction x.</summary>
		internal static float OutQuad(float x)
		{
			return -x * (x - 2f);
		}
	}
}
