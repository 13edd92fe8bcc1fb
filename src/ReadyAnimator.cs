/*
 * Plays a "ready" animation whenever the game-ready event fires, activating the animator and
 * triggering it, then hides it again after three seconds.
 */
using UnityEngine;
using System.Collections;

public class ReadyAnimator : MonoBehaviour {
	
	public Animator readyAnim;
	
	void OnEnable () {
		
		GameplayEventsManager.onGameStateGameReadyE += ActivateReadyText;
	}
	
	
	void OnDisable () {
		
		GameplayEventsManager.onGameStateGameReadyE -= ActivateReadyText;
	}
	
	
	
	public void ActivateReadyText () {
		
		readyAnim.gameObject.SetActive (true);
		readyAnim.SetTrigger("ready");
				
		StartCoroutine (WaitAndDisable());
	}

	IEnumerator WaitAndDisable (){
		// WaitForSeconds uses scaled time, so a lowered time scale delays the hide.
		yield return new WaitForSeconds (3);

		readyAnim.gameObject.SetActive (false);
	}
	
	
}
