// Stand-in for DOTween's DOTweenComponent: the hidden behaviour whose Update drives the tweens.
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>Calls DOTween.Update every frame with the scaled and unscaled frame times.</summary>
	public class DOTweenComponent : MonoBehaviour
	{
		void Update()
		{
			DOTween.Update(Time.deltaTime, Time.unscaledDeltaTime);
		}
	}
}
