using UnityEngine;

/// <summary>
/// The news pop-up shown when the game starts. isHaveNews is true while it has news to show.
/// </summary>
public class StartingNews_Controller : MonoBehaviour
{
	public static StartingNews_Controller Instance { get; private set; }

	public bool isHaveNews;

	void Awake()
	{
		Instance = this;
	}

	public void _OnCloseBtn()
	{
		isHaveNews = false;
		gameObject.SetActive(false);
	}
}
