/*
 * Shows a rarity text effect for each gacha reveal. Indices 0, 1 and 2 also play the common, rare
 * and epic sounds, and any other index shows the effect silently. An index outside
 * GachaTextParticles throws. Hide turns off the last shown effect.
 */
using UnityEngine;
using System.Collections.Generic;
public class TalrimexRoomTextAnimator : MonoBehaviour {

	public List<GameObject> GachaTextParticles;
	int shownIndex;
	void OnEnable()
	{
		GalnorioEvent.OnShowGachaTextE += HandleOnShowGachaTextE;
		GalnorioEvent.OnHideGachaTextE += HandleOnHideGachaTextE;
	}
	
	void OnDisable()
	{
		GalnorioEvent.OnShowGachaTextE -= HandleOnShowGachaTextE;
		GalnorioEvent.OnHideGachaTextE -= HandleOnHideGachaTextE;
	}

	void HandleOnShowGachaTextE (int index)
	{
		shownIndex = index;
		switch(index)
		{
			case 0:
				AudioManager.Instance.PlaySFX(GameParameters.SFX.ui_sound_armor_common);
			break;
			case 1:
				AudioManager.Instance.PlaySFX(GameParameters.SFX.ui_sound_armor_rare);
			break;
			case 2:
				AudioManager.Instance.PlaySFX(GameParameters.SFX.ui_sound_armor_epic);
			break;
		}
		GachaTextParticles[index].SetActive(true);
	}

	void HandleOnHideGachaTextE ()
	{
		GachaTextParticles[shownIndex].SetActive(false);
	}

}
