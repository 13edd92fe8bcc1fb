using UnityEngine;
using DG.Tweening;

/// <summary>
/// A panel that slides in from HideOffset to where it was placed, and slides back out and
/// deactivates. isAnimating is true while a slide runs. Slides run in unscaled time, so they work
/// while the game is paused.
/// </summary>
public class DScroller : MonoBehaviour
{
	public float AnimTime = 0.3f;
	/// <summary>Where the hidden panel sits, relative to its shown position.</summary>
	public Vector2 HideOffset = new Vector2(0f, -800f);
	public bool isWindowShowed;
	public bool isAnimating;

	RectTransform mRect;
	Vector2 mShowPos;
	Sequence mSeq;

	public void ShowWindow()
	{
		Show(0f, AnimTime);
	}

	public void HideAndDisable()
	{
		Hide(0f, AnimTime);
	}

	/// <summary>Activates the panel, puts it at the hidden spot and slides it in after delay.</summary>
	protected void Show(float delay, float time)
	{
		Init();
		gameObject.SetActive(true);
		isWindowShowed = true;
		mRect.anchoredPosition = mShowPos + HideOffset;
		Slide(delay, time, mShowPos, null);
	}

	/// <summary>Slides the panel out after delay, then deactivates it.</summary>
	protected void Hide(float delay, float time)
	{
		Init();
		isWindowShowed = false;
		Slide(delay, time, mShowPos + HideOffset, () => gameObject.SetActive(false));
	}

	/// <summary>The shown position is where the panel was first found.</summary>
	void Init()
	{
		if (mRect != null)
			return;
		mRect = GetComponent<RectTransform>();
		mShowPos = mRect.anchoredPosition;
	}

	void Slide(float delay, float time, Vector2 target, TweenCallback onDone)
	{
		// A new slide replaces a running one without finishing it.
		if (mSeq != null && mSeq.IsActive())
			mSeq.Kill();
		isAnimating = true;
		mSeq = DOTween.Sequence().SetUpdate(true);
		mSeq.Insert(delay, mRect.DOAnchorPos(target, time));
		mSeq.InsertCallback(delay + time, () =>
		{
			isAnimating = false;
			if (onDone != null)
				onDone();
		});
	}
}
