using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An armor's level and experience bar; the bar fills from zero to the level's share over AnimTime.
/// </summary>
public class ArcherExpBar : MonoBehaviour
{
	public Slider mSlider;
	public Text txtLevel;
	public Text txtPercent;
	public float AnimTime = 0.5f;

	public void SetXpLevelFromZero(ExpLevel exp)
	{
		txtLevel.text = "Lv " + exp.level;
		txtPercent.text = Mathf.RoundToInt(exp.levelPercent * 100) + "%";
		StopAllCoroutines();
		if (gameObject.activeInHierarchy)
			StartCoroutine(Fill(exp.levelPercent));
		else
			mSlider.value = exp.levelPercent * mSlider.maxValue;
	}

	IEnumerator Fill(float percent)
	{
		for (float t = 0f; t < AnimTime; t += Time.deltaTime)
		{
			mSlider.value = percent * (t / AnimTime) * mSlider.maxValue;
			yield return null;
		}
		mSlider.value = percent * mSlider.maxValue;
	}
}
