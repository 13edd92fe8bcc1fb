/*
 * Gives access to a scene fader through a static Instance set in Awake, so the instance that last
 * ran Awake is the one used. Each fade call sets AnimTime first so its time applies. Fading in
 * activates the fader before ShowWindow, while fading out only calls HideWindow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WholeFader : MonoBehaviour {

	public DFader mFader;

	public static WholeFader Instance;

	void Awake ()
	{
		Instance = this;
	}

	void OnEnable (){

		GameplayEventsManager.onPowerupTakenE += OnPowerupTaken;
		GameplayEventsManager.onPowerupListChangeE += OnPowerupListChange;
	}
	
	void OnDisable (){

		GameplayEventsManager.onPowerupTakenE -= OnPowerupTaken;
		GameplayEventsManager.onPowerupListChangeE -= OnPowerupListChange;
	}

	public void FadeWholeFader ( bool isIn, float time = 1f ){
		mFader.AnimTime = time;
		if( isIn ){
			mFader.gameObject.SetActive(true);
			mFader.ShowWindow();
		}else{
			mFader.HideWindow();
		}
	}

	public void FadeIn ( float time = 1f ){
		mFader.AnimTime = time;
		mFader.gameObject.SetActive(true);
		mFader.ShowWindow();
	}
	
	public void FadeOut ( float time = 1f ){
		mFader.AnimTime = time;
		mFader.HideWindow();
	}

	/// <summary>
	/// Must be run with StartCoroutine; it fades in, waits timeIn plus delay, then fades out.
	/// </summary>
	public IEnumerator FadeInOutFader ( float timeIn, float timeOut, float delay ){
		FadeIn(timeIn);

		yield return new WaitForSeconds(timeIn);

		yield return new WaitForSeconds(delay);
		
		FadeOut(timeOut);
	}

	void OnPowerupListChange ( bool isActive, PowerupType powerType )
	{
	}


	void OnPowerupTaken ( PowerupType powerType, float durationOverride) {
	}
}
