using System.Collections;
using UnityEngine;

/// <summary>
/// The fusion or promote animation of the upgrade room: gathers for AnimTime seconds, reveals, then
/// raises GalnorioEvent.OnAfterUpgradeAnimationE(before, after) and shows the upgraded armor
/// (OnChangeArmorAfterUpgradeE with its inventory index).
/// </summary>
public class TalrimexFuRomoteAnimator : MonoBehaviour
{
	public Animator mAnimator;
	public float AnimTime = 3f;
	public bool isAnimating;

	public void DoUpgradeAnim(int armorIndex, ArmorInventoryItem before, ArmorInventoryItem after)
	{
		StopAllCoroutines();
		StartCoroutine(UpgradeAnim(armorIndex, before, after));
	}

	IEnumerator UpgradeAnim(int armorIndex, ArmorInventoryItem before, ArmorInventoryItem after)
	{
		isAnimating = true;
		mAnimator.SetTrigger("OnStart");
		GalnorioAudio.On_UpgradeGather();
		yield return new WaitForSeconds(AnimTime);
		mAnimator.SetTrigger("OnEnd");
		GalnorioAudio.On_StopGather();
		GalnorioAudio.OnUpgradeReveal();
		isAnimating = false;
		GalnorioEvent.AfterUpgradeAnimation(before, after);
		GalnorioEvent.ChangeArmorAfterUpgrade(armorIndex);
	}
}
