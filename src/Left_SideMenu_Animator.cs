/*
 * Slides the left side menu buttons in and out with DOTween. ShowSideMenu rebuilds the list of
 * visible buttons, stacks them at originX and slides each to x = 0, staggered by 0.1 s;
 * HideSideMenu slides all five to x = -150 and deactivates them when done. Each direction kills
 * the other's running sequence first, so the two never move the same anchors at once.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;

public class Left_SideMenu_Animator : MonoBehaviour
{
	public float originX;
	public float y_offset;
	public float animTime;
	public RectTransform menu_settings;
	public RectTransform menu_news;
	public RectTransform menu_ranking;
	public RectTransform menu_event;
	public RectTransform menu_progression;
	public List<RectTransform> active_menu;

	private Sequence HideSeq;
	private Sequence ShowSeq;

	private void Update()
	{
		// Keys 1 and 2 show and hide the menu directly.
		if (Input.GetKeyDown(KeyCode.Alpha1))
		{
			ShowSideMenu();
		}
		if (Input.GetKeyDown(KeyCode.Alpha2))
		{
			HideSideMenu();
		}
	}

	public void ShowSideMenu()
	{
		RearrangeActiveList();

		if (HideSeq != null && HideSeq.IsActive())
		{
			HideSeq.Kill(false);
		}

		ShowSeq = DOTween.Sequence();
		for (int i = 0; i < active_menu.Count; i++)
		{
			// Button i starts at 0.1 + 0.1 × i seconds, so the third button (i = 2) starts at 0.3
			// s.
			ShowSeq.Insert(0.1f + (i * 0.1f), ShowMenu(active_menu[i]));
		}
		ShowSeq.Play<Sequence>();
	}

	public void HideSideMenu()
	{
		if (ShowSeq != null && ShowSeq.IsActive())
		{
			ShowSeq.Kill(false);
		}

		HideSeq = DOTween.Sequence();
		// Each button's hide starts 0.02 s after the previous one.
		HideSeq.Insert(0.1f, HideMenu(menu_settings));
		HideSeq.Insert(0.12f, HideMenu(menu_news));
		HideSeq.Insert(0.14f, HideMenu(menu_ranking));
		HideSeq.Insert(0.16f, HideMenu(menu_event));
		HideSeq.Insert(0.18f, HideMenu(menu_progression));
		HideSeq.OnComplete(HideAll);
	}

	void HideAll()
	{
		menu_settings.gameObject.SetActive(false);
		menu_news.gameObject.SetActive(false);
		menu_ranking.gameObject.SetActive(false);
		menu_event.gameObject.SetActive(false);
		menu_progression.gameObject.SetActive(false);
	}

	Tween ShowMenu(RectTransform target)
	{
		return target.DOAnchorPos(new Vector2(0, target.anchoredPosition.y), animTime, false);
	}

	Tween HideMenu(RectTransform target)
	{
		return target.DOAnchorPos(new Vector2(-150, target.anchoredPosition.y), animTime, false);
	}

	void RearrangeActiveList()
	{
		// Only settings, news and, when at least one event mission exists, event are shown;
		// ranking and progression are always deactivated here.
		active_menu = new List<RectTransform>();
		active_menu.Add(menu_settings);
		active_menu.Add(menu_news);
		menu_ranking.gameObject.SetActive(false);
		if (CheckEventMission())
		{
			active_menu.Add(menu_event);
		}
		else
		{
			menu_event.gameObject.SetActive(false);
		}
		menu_progression.gameObject.SetActive(false);
		for (int i = 0; i < active_menu.Count; i++)
		{
			active_menu[i].gameObject.SetActive(true);
			// Button i starts at y_offset × i, so the first sits at y = 0 and each next one is one
			// y_offset further.
			active_menu[i].anchoredPosition = new Vector2(originX, (y_offset * i));
		}
	}

	bool CheckEventMission()
	{
		if (ZXMissionManager.Instance.eventMissions.Count > 0)
		{
			return true;
		}
		return false;
	}
}
