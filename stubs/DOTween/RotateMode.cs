// Stand-in for DOTween's RotateMode: how a rotation tween reads its target angles.
namespace DG.Tweening
{
	/// <summary>Fast: to the given angles by the shortest way; WorldAxisAdd: the given angles are added.</summary>
	public enum RotateMode
	{
		Fast,
		WorldAxisAdd
	}
}
