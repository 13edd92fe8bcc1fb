/*
 * Fades a full-screen Image in or out on the blind-light events. Each fade first kills the
 * opposite one by id, so a quick hide cuts off a running show. The image is switched on when a
 * show starts and off when a hide finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class TalrimexRoomBlindingLight : MonoBehaviour {

	public Image mFader;

	void OnEnable()
	{
		GalnorioEvent.OnShowBlindLightE += HandleOnShowBlindLightE;
		GalnorioEvent.OnHideBlindLightE += HandleOnHideBlindLightE;
	}
	
	void OnDisable()
	{
		GalnorioEvent.OnShowBlindLightE -= HandleOnShowBlindLightE;
		GalnorioEvent.OnHideBlindLightE -= HandleOnHideBlindLightE;
	}

	void HandleOnShowBlindLightE (float blindTime)
	{
		DOTween.Kill("HIDE_BLIND_LIGHT");
		mFader.DOFade(1, blindTime).SetId<Tweener>("SHOW_BLIND_LIGHT").OnStart(() => 
		{
			mFader.gameObject.SetActive(true);
		});
	}

	void HandleOnHideBlindLightE (float blindTime)
	{
		DOTween.Kill("SHOW_BLIND_LIGHT");
		mFader.DOFade(0, blindTime).SetId<Tweener>("HIDE_BLIND_LIGHT").OnComplete(() => 
		{
			mFader.gameObject.SetActive(false);
		});
	}

}
