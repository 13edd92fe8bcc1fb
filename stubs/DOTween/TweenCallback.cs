// Stand-in for DOTween's TweenCallback: the delegate tweens and sequences call back with.
namespace DG.Tweening
{
	/// <summary>A callback without parameters (OnStart, OnComplete, InsertCallback).</summary>
	public delegate void TweenCallback();
}
