using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A menu window with tabs (shop, database, news): slides in and out over the times given, and
/// shows one tab page at a time.
/// </summary>
public class FreedomTabWindow : DScroller
{
	/// <summary>Tab pages, by tab index.</summary>
	public List<GameObject> Tabs = new List<GameObject>();
	public int CurrentTab;

	public void ShowWindow(float delay, float time)
	{
		Show(delay, time);
	}

	public void HideWindow(float delay, float time)
	{
		Hide(delay, time);
	}

	/// <summary>Selects a tab: its page is activated and the others deactivated.</summary>
	public void UpdateView(int tab)
	{
		CurrentTab = tab;
		for (int i = 0; i < Tabs.Count; i++)
		{
			Tabs[i].SetActive(i == tab);
		}
	}
}
