/*
 * Drives the combo HUD from gameplay combo events. Each combo change opens the window on the first
 * hit, shows the extra badge from 10 hits, updates the count and replays a glow-and-punch
 * animation; duration updates fill the timer bar while the window is open. When a combo ends, the
 * window and badge shrink away and a rating sprite chosen from the final count plays for about 2.3
 * s. comboTextSeq is shared by the per-hit and rating animations, so starting either one completes
 * any that is still running. Entering ready or boss-related states hides the window and rating at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ShootComboHandler : MonoBehaviour {
	
	public Image ComboBG;
	public Image ComboExtra;
	public Image ComboTimer;
	public Image ComboText;
	public Image ComboGlow;
	public Text txtComboInfo;
	public Text txtComboPoint;

	/// <summary>
	/// isComboShowed gates timer updates and reopening; isExtraComboShowed stops the badge from
	/// being shown again on every hit past 10.
	/// </summary>
	private bool isComboShowed;
	private bool isExtraComboShowed;

	Sequence comboTextSeq;

	public Color ShowColor;
	public Color HideColor;

	void OnEnable (){
		GameplayEventsManager.onGameComboChangedE += HandleonGameComboChangedE;
		GameplayEventsManager.onGameComboDurationUpdatedE += HandleonGameComboDurationUpdatedE;
		GameplayEventsManager.onGameComboEndedE += HandleonGameComboEndedE;
		GameplayEventsManager.onGameStateEnterE += HandleonGameStateEnterE;
	}

	void OnDisable (){
		GameplayEventsManager.onGameComboChangedE -= HandleonGameComboChangedE;
		GameplayEventsManager.onGameComboDurationUpdatedE -= HandleonGameComboDurationUpdatedE;
		GameplayEventsManager.onGameComboEndedE -= HandleonGameComboEndedE;
		GameplayEventsManager.onGameStateEnterE -= HandleonGameStateEnterE;
	}

	void HandleonGameStateEnterE ( GameStates state)
	{
		if( state == GameStates.GameReady || state == GameStates.CinematicAppearBoss || state == GameStates.PostBoss || state == GameStates.Boss){
			HideComboWindow();
			OnHideComboTextImage();
		}
	}

	void HandleonGameComboChangedE (int currentCombo)
	{
		// A zero count only clears the texts; the window keeps its current shown or hidden state.
		if( currentCombo == 0 ){
			txtComboInfo.text = string.Empty;
			txtComboPoint.text = string.Empty;
		}else{

			if(!isComboShowed){
				ShowComboWindow();
			}

			// The badge appears the first time the count reaches 10 or more, e.g. going from 9 to
			// 10 shows it, while 11 sees it already shown.
			if( !isExtraComboShowed && currentCombo >= 10 ){
				ShowExtraCombo();
			}

			txtComboInfo.text = "Combo";
			txtComboPoint.text = currentCombo + string.Empty;

			// The glow is reset to hidden and zero scale so each hit animates it from nothing.
			ComboGlow.color = HideColor;
			ComboGlow.rectTransform.localScale = Vector3.zero;

			ComboGlow.gameObject.SetActive(true);

			if( comboTextSeq != null && comboTextSeq.IsActive() ){
				// Kill(true) completes the old sequence, so its tweens jump to their end values
				// before the new one is built.
				comboTextSeq.Kill(true);
			}
			
			comboTextSeq = DOTween.Sequence();
			
			float maxScale = 1.5f;
			
			// Glow grows and fades in over 0 to 0.3 s; the count punches to 1.5x in 0.05 s and
			// returns to 1x by 0.2 s; the glow shrinks and fades out over 0.5 to 0.8 s.
			comboTextSeq.Insert(0f, ComboGlow.rectTransform.DOScale(Vector3.one, 0.3f));
			comboTextSeq.Insert(0f, ComboGlow.DOColor(ShowColor, 0.3f));

			comboTextSeq.Insert(0f, txtComboPoint.rectTransform.DOScale(new Vector3(maxScale, maxScale, maxScale), 0.05f));
			comboTextSeq.Insert(0.05f, txtComboPoint.rectTransform.DOScale(Vector3.one , 0.15f));

			comboTextSeq.Insert(0.5f, ComboGlow.rectTransform.DOScale(Vector3.zero, 0.3f));
			comboTextSeq.Insert(0.5f, ComboGlow.DOColor(HideColor, 0.3f));

			// Any rating sprite left from a previous combo end is hidden and reset to half scale
			// with HideColor.
			ComboText.gameObject.SetActive(false);

			ComboText.rectTransform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			ComboText.color = HideColor;
		}
	}

	void HandleonGameComboDurationUpdatedE (float durationPercentage)
	{
		if(isComboShowed){
			// The value is used directly as the fill amount, so it is expected as a 0 to 1
			// fraction.
			ComboTimer.fillAmount = durationPercentage;
		}
	}

	void HandleonGameComboEndedE (int finalCombo)
	{
		HideComboWindow();
		HideExtraCombo();
		ShowComboText(finalCombo);
	}

	void ShowComboText ( int totalCombo ){

		COMBO_MODE targetMode = COMBO_MODE.NONE;

		// Thresholds are strict: 21 or more gives SO_PURRFECT, 16 to 20 SUCH_SCORE, 11 to 15
		// VERY_COMBO, 6 to 10 MUCH_HIT, 2 to 5 WOW, and 0 or 1 shows nothing.
		if( totalCombo > 20 ){
			targetMode = COMBO_MODE.SO_PURRFECT;
		}else if( totalCombo > 15 ){
			targetMode = COMBO_MODE.SUCH_SCORE;
		}else if( totalCombo > 10 ){
			targetMode = COMBO_MODE.VERY_COMBO;
		}else if( totalCombo > 5 ){
			targetMode = COMBO_MODE.MUCH_HIT;
		}else if( totalCombo > 1 ){
			targetMode = COMBO_MODE.WOW;
		}

		if( targetMode != COMBO_MODE.NONE ){
			AnimateTextCombo(targetMode);
		}
	}

	void AnimateTextCombo ( COMBO_MODE targetMode ) {

		if( comboTextSeq != null && comboTextSeq.IsActive() ){
			comboTextSeq.Kill(true);
		}

		DebugLog("ShowComboText "+targetMode);

		ComboText.sprite = SpriteLoader.GetComboText(targetMode);
		ComboText.rectTransform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		ComboText.gameObject.SetActive(true);

		// The glow is hidden so it does not overlap the rating sprite.
		ComboGlow.gameObject.SetActive(false);
		
		comboTextSeq = DOTween.Sequence();

		// The sprite scales from 0.5 to 1 and fades in over 0.3 s, holds, then shrinks to zero and
		// fades out between 2 s and 2.3 s, after which OnHideComboTextImage resets it.
		Tween scaleInTween = ComboText.rectTransform.DOScale(Vector3.one, 0.3f);
		Tween fadeInTween = ComboText.DOColor(ShowColor, 0.3f);
		Tween scaleOutTween = ComboText.rectTransform.DOScale(Vector3.zero, 0.3f);
		Tween fadeOutTween = ComboText.DOColor(HideColor, 0.3f);
		
		comboTextSeq.Insert(0f, scaleInTween);
		comboTextSeq.Insert(0f, fadeInTween);
		
		comboTextSeq.Insert(2f, scaleOutTween);
		comboTextSeq.Insert(2f, fadeOutTween);
		
		comboTextSeq.OnComplete(OnHideComboTextImage);
	}

	void OnHideComboTextImage ()
	{
		DebugLog("OnHideComboTextImage");
		
		ComboText.color = HideColor;
		ComboText.rectTransform.localScale = Vector3.zero;

		ComboText.gameObject.SetActive(false);
	}
	
	void ShowComboWindow(){
		isComboShowed = true;

		ComboTimer.fillAmount = 1f;

		// A shrink still running from the last combo end would disable the window when it completes.
		DOTween.Kill(ComboBG.rectTransform);

		// OnStart activates the object only when the tween begins, not at call time.
		ComboBG.rectTransform.DOScale(Vector3.one, 0.3f).OnStart(delegate {
			ComboBG.gameObject.SetActive(true);
		});
	}
	
	void HideComboWindow(){
		ComboTimer.fillAmount = 0f;
		txtComboInfo.text = string.Empty;
		txtComboPoint.text = string.Empty;
		
		isComboShowed = false;
		
		// The object is deactivated only once the shrink has completed.
		ComboBG.rectTransform.DOScale(Vector3.zero, 0.3f).OnComplete(delegate {
			ComboBG.gameObject.SetActive (false);
		});
	}

	void ShowExtraCombo(){
		isExtraComboShowed = true;
		
		ComboExtra.rectTransform.DOScale(Vector3.one, 0.3f).OnStart(delegate {
			ComboExtra.gameObject.SetActive(true);
		});
	}
	
	void HideExtraCombo(){
		isExtraComboShowed = false;
		
		ComboExtra.rectTransform.DOScale(Vector3.zero, 0.3f).OnComplete(delegate {
			ComboExtra.gameObject.SetActive (false);
		});
	}

	void DebugLog ( string msg ){
	}
}
