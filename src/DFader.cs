using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// A full-screen image that fades in to ShowAlpha and out to 0 over AnimTime (unscaled time), then
/// deactivates.
/// </summary>
public class DFader : MonoBehaviour
{
	public Image mImage;
	public float AnimTime = 0.3f;
	public float ShowAlpha = 1f;
	public bool isWindowShowed;

	public void ShowWindow()
	{
		isWindowShowed = true;
		gameObject.SetActive(true);
		DOTween.Kill(this);
		mImage.DOFade(ShowAlpha, AnimTime).SetId(this).SetUpdate(true);
	}

	public void HideWindow()
	{
		isWindowShowed = false;
		DOTween.Kill(this);
		mImage.DOFade(0f, AnimTime).SetId(this).SetUpdate(true).OnComplete(() => gameObject.SetActive(false));
	}
}
