/*
 * Shows and hides the pause overlay in response to gameplay pause events. A pause event opens the
 * window once through DoPause: it moves input blocking from the game canvas to the pause canvas,
 * fills the armor, mission and settings panels, then calls ShowWindow on each panel. An unpause
 * command either goes to an open FreedomDialog's back handling or starts DoUnPause, which hides
 * the panels and runs a 3-2-1 countdown on unscaled time before input goes back to the game canvas
 * and the resume event is raised. The Exit button opens a yes/no dialog whose handlers are
 * attached each time it opens and detached when it hides.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PauseController : MonoBehaviour {
	
	public CanvasGroup mCanvas;
	public CanvasGroup GameCanvas;
	public DScroller border_top;
	public DScroller scrl_equip;
	public DScroller scrl_Targets;
	public DScroller scrl_Buttons;
	public DScroller scrl_Toggles;
	public DFader BgFader;

	public Text PauseCountdown;

	public DToggleIcon ToggleMusic;
	public DToggleIcon ToggleSFX;
	public DToggleIcon ToggleVoice;
	public DToggleIcon ToggleControl;

	public GalnorioSkillBox Skill_1;
	public GalnorioSkillBox Skill_2;
	public GalnorioSkillBox Skill_3;

	public Image ArmorIcon;

	public StarRankController starRank;

	public Text ArmorName;
	public Text ArmorLevel;

	/// <summary>
	/// Set by DoPause and cleared by DoUnPause at the start of unpausing, not when the countdown
	/// finishes.
	/// </summary>
	bool isWindowShowed = false;

	public TargetChild Priority;
	public TargetChild Mission1;
	public TargetChild Mission2;
	public TargetChild Mission3;

	public ArmorInventoryItem EquipedArmor;

	void OnEnable (){
		GameplayEventsManager.onGamePauseE += OnGamePause;
		GameplayEventsManager.onGamePauseCommandE += OnGamePauseCommand;
	}
	
	void OnDisable (){
		GameplayEventsManager.onGamePauseE -= OnGamePause;
		GameplayEventsManager.onGamePauseCommandE -= OnGamePauseCommand;
	}

	/// <summary>
	/// Only the true case acts here; unpausing comes through OnGamePauseCommand.
	/// </summary>
	void OnGamePause ( bool isActive ){
		if( isActive ){
			if(!isWindowShowed){
				DoPause();
			}
		}
	}

	public void OnGamePauseCommand ( bool isActive ){
		if( !isActive ){
			if( isWindowShowed ){

				// While a dialog such as the exit confirmation is open, the back request closes
				// that dialog and the pause window stays up, so a further command is needed to
				// unpause.
				if( FreedomDialog.Instance.isWindowShowed ){
					FreedomDialog.Instance._OnHardBackButton();
				}else{
					DoUnPause();
				}
			}
		}
	}

	public void OnBtnExit (){
		InitDialog_ExitGameplay();
	}

	void InitDialog_ExitGameplay (){
		
		FreedomDialog.Instance.SetDialog(FreedomDialogType.YES_NO_DIALOG, SystemMessageNames.confirm_exitgame);

		// These handlers are added each time the dialog opens and are removed only in
		// ExitGameplay_Hide, so removal depends on the hide event firing.
		FreedomDialog.OnDialogYesE += ExitGameplay_Yes;
		FreedomDialog.OnHideDialogWindowE += ExitGameplay_Hide;
	}

	void ExitGameplay_Yes ()
	{
		DebugLog("ExitGameplay_Yes");

		PositiveExit();
	}
	
	void ExitGameplay_Hide ()
	{
		DebugLog("ExitGameplay_Hide");
		
		FreedomDialog.OnDialogYesE -= ExitGameplay_Yes;
		FreedomDialog.OnHideDialogWindowE -= ExitGameplay_Hide;
	}

	public void OnBtnResume (){

		// Resume sends a Pause action-button press through InputsManager instead of calling
		// DoUnPause directly.
		InputsManager.Instance.ActionButtonDown(InputList.ActionButton.Pause, Vector3.zero);
	}

	void PositiveExit ( ){
	
		PlayerEventsManager.ForceStopToast();

		// The game is unpaused through GameManager before the game-ended event is raised.
		GameManager.Instance.PauseGame(false);

		GameplayEventsManager.OnGameStateGameEnded();
	}

	public void OnToggleMusic (){
		ToggleMusic.OnToggleItem();

		// The icon is flipped first, so AudioManager gets the new state.
		AudioManager.Instance.SetActiveMusic(ToggleMusic.isToggled);
	}

	public void OnToggleSFX (){
		ToggleSFX.OnToggleItem();

		AudioManager.Instance.SetActiveSFX(ToggleSFX.isToggled);
	}

	public void OnToggleVoice (){
		ToggleVoice.OnToggleItem();

		AudioManager.Instance.SetActiveVoice(ToggleVoice.isToggled);
	}
	
	public void OnToggleControl () {
		
		ToggleControl.OnToggleItem();

		// Toggled on means Virtual control mode and off means Touch; SetSettingToggles uses the
		// same mapping when the window opens.
		if(ToggleControl.isToggled){
			PlayerProgress.Instance.Settings.SetControlMode((int)InputList.ControlMode.Virtual);
		}else{
			PlayerProgress.Instance.Settings.SetControlMode((int)InputList.ControlMode.Touch);
		}
	}

	public void DoPause (){

		isWindowShowed = true;

		PauseGame();
	}

	public void DoUnPause (){

		isWindowShowed = false;

		UnPauseGame();
	}

	public void SetArmorDetails (){

		// The equipped item is read again on every pause, so the panel always shows the current
		// armor.
		EquipedArmor = PlayerProgress.Instance.Inventory.EquippedItem();

		ArmorIcon.sprite = SpriteLoader.GetArmorIcon(EquipedArmor);

		starRank.SetStar(EquipedArmor.Rank(), EquipedArmor.MaxRank());

		ArmorName.text = string.Empty+EquipedArmor.EquipData().equipName;
		
		ArmorLevel.text = "Level "+EquipedArmor.xpLevel.level;

		// Skill boxes receive skill indices 0, 1 and 2 of the equipped armor.
		Skill_1.SetSkillBox(EquipedArmor, 0);
		Skill_2.SetSkillBox(EquipedArmor, 1);
		Skill_3.SetSkillBox(EquipedArmor, 2);
	}

	void SetMissionDetails (){
		Priority.GetPriorityData();
		Mission1.GetMissionData();
		Mission2.GetMissionData();
		Mission3.GetMissionData();

	}
	
	
	void PauseGame () {
		
		DebugLog("PauseGame");

		// The pause canvas takes touches and the game canvas stops receiving them; ClearScreen
		// swaps this back at the end of the countdown.
		mCanvas.blocksRaycasts = true;
		GameCanvas.blocksRaycasts = false;

		BgFader.gameObject.SetActive(true);

		scrl_equip.gameObject.SetActive(true);
		scrl_Targets.gameObject.SetActive(true);
		scrl_Buttons.gameObject.SetActive(true);
		scrl_Toggles.gameObject.SetActive(true);
		border_top.gameObject.SetActive(true);

		SetArmorDetails();
		SetMissionDetails();

		SetSettingToggles();

		BgFader.ShowWindow();
		border_top.ShowWindow();
		scrl_equip.ShowWindow();
		scrl_Targets.ShowWindow();
		scrl_Buttons.ShowWindow();
		scrl_Toggles.ShowWindow();
	}

	void SetSettingToggles (){

		ToggleMusic.SetToggle(PlayerProgress.Instance.Settings.IsMusicActive);
		
		ToggleSFX.SetToggle(PlayerProgress.Instance.Settings.IsSFXActive);
		
		ToggleVoice.SetToggle(PlayerProgress.Instance.Settings.IsVoiceActive);

		if( PlayerProgress.Instance.Settings.ControlMode == (int)InputList.ControlMode.Virtual ){
			ToggleControl.SetToggle(true);
		}else{
			ToggleControl.SetToggle(false);
		}
	}
	
	void UnPauseGame () {

		DebugLog("UnPauseGame");

		scrl_equip.HideAndDisable();
		scrl_Targets.HideAndDisable();
		scrl_Buttons.HideAndDisable();
		scrl_Toggles.HideAndDisable();
		border_top.HideAndDisable();

		Sequence mySeq = DOTween.Sequence();

		// Unscaled update lets the countdown advance even when Time.timeScale is zero.
		mySeq.SetUpdate(true);

		// Timeline: at 0.4 s the countdown appears showing "3", "2" at 1.4 s, "1" at 2.4 s, hidden
		// with the background faded at 3.4 s, and control returns at 3.8 s.
		mySeq.InsertCallback(0.4f, delegate() {
			PauseCountdown.gameObject.SetActive(true);
		});

		mySeq.InsertCallback(0.4f, delegate() {
			PunchTimer("3");
		});

		mySeq.InsertCallback(1.4f, delegate() {
			PunchTimer("2");
		});
		
		mySeq.InsertCallback(2.4f, delegate() {
			PunchTimer("1");
		});

		mySeq.InsertCallback(3.4f, HideCountDown);

		mySeq.InsertCallback(3.8f, ClearScreen);
	}

	void DebugLog ( string msg ) {
	}

	void PunchTimer ( string timer ){

		DebugLog("PunchTimer "+timer);

		PauseCountdown.text = timer;

		// Each digit starts at 4x scale and tweens to 1x while spinning 360 degrees about Y, both
		// over 0.3 s on unscaled time.
		PauseCountdown.rectTransform.localScale = new Vector3(4, 4, 4);
		PauseCountdown.rectTransform.rotation = Quaternion.identity;
		
		PauseCountdown.rectTransform.DOScale(Vector3.one, 0.3f).SetUpdate(true);
		PauseCountdown.rectTransform.DOLocalRotate(new Vector3(0, 360, 0), 0.3f).SetUpdate(true);
	}

	void HideCountDown (){

		PauseCountdown.text = string.Empty;
		PauseCountdown.gameObject.SetActive(false);

		BgFader.HideWindow();
	}

	void ClearScreen (){

		// The resume event is raised before the canvases swap input back.
		GameplayEventsManager.OnGameResumeCountdownEnd();

		mCanvas.blocksRaycasts = false;

		GameCanvas.blocksRaycasts = true;
	}
}
