using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows and hides the main menu's buttons (MenuItems) and, for the launch, every menu element
/// (MenuItems and OtherUI), playing the matching Animator trigger.
/// </summary>
public class Animator_FreedomMenu_MainMenu : MonoBehaviour
{
	public Animator mAnimator;
	public List<GameObject> MenuItems = new List<GameObject>();
	public List<GameObject> OtherUI = new List<GameObject>();

	public void ShowMainMenu()
	{
		SetActive(MenuItems, true);
		mAnimator.SetTrigger("ShowMainMenu");
	}

	public void HideMainMenu()
	{
		SetActive(MenuItems, false);
		mAnimator.SetTrigger("HideMainMenu");
	}

	public void HideAllUI()
	{
		SetActive(MenuItems, false);
		SetActive(OtherUI, false);
		mAnimator.SetTrigger("HideAllUI");
	}

	static void SetActive(List<GameObject> items, bool isActive)
	{
		for (int i = 0; i < items.Count; i++)
		{
			items[i].SetActive(isActive);
		}
	}
}
