using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The dim layer behind the menu windows: fades in to FadeAlpha when a window opens and out when
/// the main menu comes back.
/// </summary>
public class FreedomBaseFader : MonoBehaviour
{
	public Image mFader;
	public float FadeAlpha = 0.7f;
	public float AnimTime = 0.3f;

	public void ShowFader()
	{
		mFader.gameObject.SetActive(true);
		DOTween.Kill(this);
		mFader.DOFade(FadeAlpha, AnimTime).SetId(this);
	}

	public void HideFader()
	{
		DOTween.Kill(this);
		mFader.DOFade(0f, AnimTime).SetId(this).OnComplete(() => mFader.gameObject.SetActive(false));
	}
}
