using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rank stars: child i is a star slot, shown up to the armor's highest rank and lit (white, else
/// gray) up to its current rank. Ranks are RankEnum values (E is 0).
/// </summary>
public class StarRankController : MonoBehaviour
{
	public void SetStar(int rank, int maxRank)
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform star = transform.GetChild(i);
			star.gameObject.SetActive(i <= maxRank);
			Image img = star.GetComponent<Image>();
			if (img)
				img.color = i <= rank ? Color.white : Color.gray;
		}
	}
}
