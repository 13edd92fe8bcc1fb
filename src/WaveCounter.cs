/*
 * Plays a "WAVE n" banner each time the game enters BasicGame, except during priority runs or
 * active tutorials. The background scales in and the text slides to centre over animTime; from
 * waitTime both animate out; ResetPost then deactivates the background and parks both in their
 * start poses.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using TTDebug;

public class WaveCounter : MonoBehaviour
{
	public Image imgBG;
	public Text txtWave;

	public float animTime;
	public float waitTime;

	void OnEnable (){

		GameplayEventsManager.onGameStateEnterE += HandleonGameStateEnterE;
	}

	void OnDisable(){

		GameplayEventsManager.onGameStateEnterE -= HandleonGameStateEnterE;
	}

	void HandleonGameStateEnterE ( GameStates state)
	{
		if( state == GameStates.BasicGame ){
			OnWaveIncreased();
		}
	}

	void Update ()
	{
		// Pressing keypad 5 plays the banner too.
		if( Input.GetKeyDown(KeyCode.Keypad5) ){
			OnWaveIncreased();
		}
	}

	void OnWaveIncreased (){

		if(PlayerProgress.Instance.isPriorityRun || TutorialManager.Instance.activeTutorial != TutorialLevels.TUT_NONE){
			return;
		}

		Sequence mySeq = DOTween.Sequence();

		imgBG.gameObject.SetActive(true);

		mySeq.Insert(0f, imgBG.rectTransform.DOScale(Vector3.one, animTime));
		mySeq.Insert(0f, txtWave.rectTransform.DOAnchorPos(Vector3.zero, animTime));

		// Shows one more than WaveCount, e.g. 2 gives "WAVE 3".
		txtWave.text = "WAVE "+(PlayerProgress.Instance.lastGameTrackables.WaveCount+1);

		// The exit tweens start at waitTime from the sequence start, not after the intro has
		// finished.
		mySeq.Insert(waitTime, imgBG.rectTransform.DOScale( new Vector3(1f, 0f, 1f), animTime));
		mySeq.Insert(waitTime, txtWave.rectTransform.DOAnchorPos( new Vector3(600, 0, 0), animTime));

		mySeq.InsertCallback(waitTime+animTime+0.1f, ResetPost);
	}

	void ResetPost () 
	{
		imgBG.gameObject.SetActive(false);
		imgBG.rectTransform.localScale = new Vector3(1f, 0f, 1f);
		txtWave.rectTransform.anchoredPosition3D = new Vector3(-600, 0, 0);
	}

}
