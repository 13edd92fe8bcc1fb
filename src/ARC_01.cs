/*
 * Runs a state-machine step that animates a priority-mission result window in, lets taps skip or
 * dismiss it, then returns control to the owning ArcherResultController. SetPriorityDetails must
 * run first: it stores the parent and outcome and resets every element to its hidden pose. OnEnter
 * subscribes to taps and starts the show sequence. The hide ends in QuickHide, which resets the
 * window and calls parent.GoStep2.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

[Serializable]
public class ARC_01 : FSMState 
{
	public ArcherResultController parent;
	public bool isPriorityComplete;
	public bool isShowingSeq;
	public bool isHidingSeq;

	public RectTransform MainWindow;
	public RectTransform DetailsWindow;
	public RectTransform LightSweep;

	public RectTransform RotatingRings;
	public RectTransform ImgComplete;
	public RectTransform ImgFail;
	public Image ImgFlash;
	public float WaitForCompletion;
	public Color ShowColor;
	public Color HideColor;
	public Image NewCityFlash;
	public Text TxtPriorityMissionDetails;


	int TargetCityIndex;

	public void SetPriorityDetails(ArcherResultController parent, bool isPriorityComplete, string priority_detail)
	{
		this.parent = parent;
		this.isPriorityComplete = isPriorityComplete;
		TxtPriorityMissionDetails.text = priority_detail;
		InitHidePost();
	}


	void ShowPriorityWindow()
	{
		isShowingSeq = true;
		Sequence ShowSeq = DOTween.Sequence().SetId<Sequence>("ShowSeq");

		#region SFX
		GalnorioAudio.PlaySoundWindowSlide();
		#endregion

		ShowSeq.Insert(0, MainWindow.DOAnchorPos3D(new Vector3(0f, 0f, 0f), 0.3f).OnStart(()=>
		{
			MainWindow.gameObject.SetActive(true);
		}));
		ShowSeq.Insert(0.3f, MainWindow.DOSizeDelta(new Vector2(600, 140), 0.25f));
		ShowSeq.Insert(0.55f, DetailsWindow.DOSizeDelta(new Vector2(570, 70), 0.2f));

		// The flash and the 0.9 scale dip span WaitForCompletion to WaitForCompletion + 0.4 s;
		// with WaitForCompletion = 1, the window shrinks at 1.0 s and is back to full size at 1.4
		// s.
		ShowSeq.Insert(WaitForCompletion, ImgFlash.DOColor(ShowColor, 0.2f));
		ShowSeq.Insert(WaitForCompletion + 0.2f, ImgFlash.DOColor(HideColor, 0.2f));
		ShowSeq.Insert(WaitForCompletion, MainWindow.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f));
		ShowSeq.Insert(WaitForCompletion + 0.2f, MainWindow.DOScale(Vector3.one, 0.2f));

		if(isPriorityComplete)
		{
			ShowSeq.Insert(WaitForCompletion, ImgComplete.DOAnchorPos3D(new Vector3(0f, -15f, 0f), 0.2f).OnStart(()=>
			{
				ImgComplete.gameObject.SetActive(true);
			}));
			ShowSeq.Insert(WaitForCompletion, ImgComplete.DOScale(new Vector3(1f, 1f, 1f), 0.2f));
			ShowSeq.InsertCallback(WaitForCompletion,()=>
			{
				GalnorioAudio.PlaySoundTargetCompletePriority();
			});
			ShowSeq.Insert(WaitForCompletion, RotatingRings.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnStart(()=>
			{
				RotatingRings.gameObject.SetActive(true);
			}));

			ShowSeq.InsertCallback(WaitForCompletion + 1,() => 
			{
				LightSweep.gameObject.SetActive(true);
			});
		}

		else
		{
			ShowSeq.Insert(WaitForCompletion, ImgFail.DOAnchorPos3D(new Vector3(0f, -15f, 0f), 0.2f).OnStart(() => 
			{
				ImgFail.gameObject.SetActive(true);
			}));
			// Plays as soon as the sequence is built, not at WaitForCompletion, because it is not
			// inserted into the sequence.
			GalnorioAudio.PlaySoundWindowClose();
		}
		// isShowingSeq clears at WaitForCompletion while the flash and scale tweens run 0.4 s
		// longer, so a tap in that span starts the hide instead of a quick show.
		ShowSeq.InsertCallback(WaitForCompletion, OnAllShown);
	}

	void OnAllShown()
	{
		Debug.Log("callback called");
		isShowingSeq = false;
		parent.ShowTapToContinue(true);
	}

	void HidePriorityWindow()
	{
		isHidingSeq = true;
		parent.ShowTapToContinue(false);
		Sequence HideSeq = DOTween.Sequence().SetId<Sequence>("HideSeq");
		#region SFX
		GalnorioAudio.PlaySoundWindowOpen();
		#endregion
		// The window steps back in z, then forward to 300, then slides off to x = -1200, at 0.2 s
		// per step; QuickHide runs at 0.6 s as the last step ends.
		HideSeq.Insert(0f, MainWindow.DOAnchorPos3D(new Vector3(0f, 0f, -50f), 0.2f));
		HideSeq.Insert(0, RotatingRings.DOScale(new Vector3(0f, 0f, 0f), 0.2f).OnComplete(() => 
		{
			RotatingRings.gameObject.SetActive(false);
		}));
		HideSeq.Insert(0.2f, MainWindow.DOAnchorPos3D(new Vector3(0f, 0f, 300f), 0.2f));
		HideSeq.Insert(0.4f, MainWindow.DOAnchorPos3D(new Vector3(-1200f, 0f, 300f), 0.2f));
		HideSeq.InsertCallback(0.6f, ()=>
		{
			QuickHide();
		});
	}

	/// <summary>
	/// Kills the show sequence and writes its end values directly: the same position and sizes as
	/// the show tweens, and the outcome image at (0, -15, 0) with scale 1.
	/// </summary>
	void QuickShow()
	{
		DOTween.Kill("ShowSeq");
		isShowingSeq = false;
		MainWindow.anchoredPosition3D = Vector3.zero;
		MainWindow.sizeDelta = new Vector2(600, 140);
		DetailsWindow.sizeDelta = new Vector2(570, 70);
		parent.ShowTapToContinue(true);
		if(isPriorityComplete)
		{
			ImgComplete.gameObject.SetActive(true);
			ImgComplete.anchoredPosition3D = new Vector3(0f, -15f, 0f);
			ImgComplete.localScale = Vector3.one;
			RotatingRings.gameObject.SetActive(true);
			RotatingRings.localScale = Vector3.one;
		}

		else
		{
			ImgFail.gameObject.SetActive(true);
			ImgFail.anchoredPosition3D = new Vector3(0f, -15f, 0f);
			ImgFail.localScale = Vector3.one;
		}

	}
	/// <summary>
	/// Reached from a tap during the hide or from the hide sequence's own 0.6 s callback; either
	/// way the window is reset to hidden before GoStep2.
	/// </summary>
	void QuickHide()
	{
		parent.ShowTapToContinue(false);
		DOTween.Kill("HideSeq");
		InitHidePost();
		parent.GoStep2();
	}

	/// <summary>
	/// Hidden pose: the window sits off to the right at x = 800 with height 50, the details have
	/// zero height, both outcome images are at z = -400 and inactive, and the flash is at
	/// HideColor.
	/// </summary>
	void InitHidePost()
	{
		isHidingSeq = false;
		MainWindow.anchoredPosition3D = new Vector3(800, 0f, 0);
		MainWindow.sizeDelta = new Vector2(600, 50);
		MainWindow.localScale = Vector3.one;
		DetailsWindow.sizeDelta = new Vector2(570, 0);
		ImgFlash.color = HideColor;
		ImgComplete.anchoredPosition3D = new Vector3(0f, -15f, -400f);
		ImgFail.anchoredPosition3D = new Vector3(0f, -15f, -400f);
		ImgComplete.gameObject.SetActive(false);
		ImgFail.gameObject.SetActive(false);
		MainWindow.gameObject.SetActive(false);
		LightSweep.gameObject.SetActive(false);
	}

	public override void OnEnter ()
	{
		GalnorioEvent.OnTapToContinueE += HandleOnTapToContinueE;
		ShowPriorityWindow();
	}
	public override void OnExit ()
	{
		GalnorioEvent.OnTapToContinueE -= HandleOnTapToContinueE;
	}
	/// <summary>
	/// The order matters: a running show is snapped first, then a running hide is finished, and
	/// only a fully shown, idle window starts the hide.
	/// </summary>
	void HandleOnTapToContinueE()
	{
		if(isShowingSeq)
		{
			QuickShow();
			return;
		}

		if(isHidingSeq)
		{
			QuickHide();
			return;
		}
		HidePriorityWindow();
	}

}
