using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The badges on the main menu buttons: news waiting and event missions running.
/// </summary>
public class UI_Notification_Controller : MonoBehaviour
{
	public Image NewsBadge;
	public Image EventBadge;

	public void CheckAllNotif()
	{
		bool news = OnlineNewsManager.Instance && OnlineNewsManager.Instance.News.Count > 0;
		bool events = ZXMissionManager.Instance && ZXMissionManager.Instance.eventMissions.Count > 0;
		NewsBadge.gameObject.SetActive(news);
		EventBadge.gameObject.SetActive(events);
	}
}
