/*
 * Plays the armor reveal after a gacha pull. SetTalrimexNaked equips the newest inventory armor
 * and hides it. StartGachaAnim then builds one DOTween sequence that charges an aura, whites out
 * the screen, snaps the camera in, shows the armor and raises its status. The last inventory item
 * is read at 5 s or on skip, so the pull must already be in the inventory.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class TalrimexGachaAnimator : MonoBehaviour {

	public Transform camTransform;
	public PlayerArmorSystem TalrimexArmorSystem;
	public Animator mAnimator;
	public GameObject gatherParticle;
	public GameObject finishParticle;

	bool isSequence;
	public GameObject tapToContinue;
	Sequence GachaSeq;

	void Awake()
	{
		DOTween.Init();
		gatherParticle.SetActive(false);
		finishParticle.SetActive(false);
	}

	#region prepare
	public void SetTalrimexNaked()
	{
		// Count - 1 picks the newest armor in the inventory.
		PlayerProgress.Instance.Inventory.EquipFromInventory(PlayerProgress.Instance.Inventory.Armors.Count - 1, true);
		TalrimexArmorSystem.gameObject.SetActive(true);
		TalrimexArmorSystem.SetActiveBaseArmors(false, 10000f);
		TalrimexArmorSystem.SetActiveOuterArmors(false, 10000f);
		TalrimexArmorSystem.weapon.SetActive(false);
	}
	#endregion

	public void StartGachaAnim()
	{
		NewArmorSequence();
	}

	void NewArmorSequence()
	{
		isSequence = true;
		gatherParticle.SetActive(false);
		finishParticle.SetActive(false);

		// Timeline: 0 s default pose; 1 s charging and skip enabled; 2 to 4 s blinding light and a
		// slow camera push; 4.1 s light off, camera snap, blast and armor; 5 s rank text; 6 s
		// status and end.
		GachaSeq = DOTween.Sequence();
		Tween TGachaAnimStartCamPos = camTransform.DOLocalMove(new Vector3(0f, 2.70f, 32f), 2);
		Tween TGachaAnimEndCamPos = camTransform.DOLocalMove(new Vector3(0f, 2f, 27f), 0.2f);

		GachaSeq.InsertCallback(0f, SetDefaultAura);

		GachaSeq.InsertCallback(1f, SetChargingAura);
		// Taps before 1 s are ignored, because the tap handler is only subscribed here.
		GachaSeq.InsertCallback(1f, EnableSkip);
		GachaSeq.InsertCallback(2f, () => 
		{
			GalnorioEvent.ShowBlindLight(2f);
		});
		GachaSeq.Insert(2f, TGachaAnimStartCamPos);

		GachaSeq.InsertCallback(4.1f, () => 
		{
			GalnorioEvent.HideBlindLight(0.15f);
		});
		GachaSeq.Insert(4.1f, TGachaAnimEndCamPos);
		GachaSeq.InsertCallback(4.1f, SetAuraBlast);
		GachaSeq.InsertCallback(4.1f, SetArmor);
		GachaSeq.InsertCallback(5f, () => 
		{
			GalnorioEvent.ShowGachaText(PlayerProgress.Instance.Inventory.GetLastItem().BaseRank());
		});
		GachaSeq.InsertCallback(6f, ShowStatus);
		GachaSeq.InsertCallback(6f, () =>
		{
			isSequence = false;
		});
	}

	void EnableSkip()
	{
		tapToContinue.SetActive(true);
		GalnorioEvent.OnTapToContinueE += HandleOnTapToContinueE;
	}

	void DisableSkip()
	{
		tapToContinue.SetActive(false);
		GalnorioEvent.OnTapToContinueE -= HandleOnTapToContinueE;
	}

	void HandleOnTapToContinueE()
	{
		if(isSequence)
		{
			isSequence = false;
			if(GachaSeq != null && GachaSeq.IsActive())
				GachaSeq.Kill(true);
			SetAuraBlast();
			SetArmor();
			ShowStatus();
			GalnorioEvent.HideBlindLight(0.15f);
			GalnorioEvent.ShowGachaText(PlayerProgress.Instance.Inventory.GetLastItem().BaseRank());
		}
	}

	void SetUpAnimator()
	{
		SetDefaultAura();
	}

	void StartAnimation()
	{
		SetChargingAura();
	}

	void EndAnimation()
	{
		SetAuraBlast();
	}

	void ResetAllTrigger()
	{
		mAnimator.ResetTrigger("OnPrepare");
		mAnimator.ResetTrigger("OnStart");
		mAnimator.ResetTrigger("isWeaponCheck");
		mAnimator.ResetTrigger("SkipFuromote");
		mAnimator.ResetTrigger("OnEnd");
	}

	void SetDefaultAura()
	{
		TalrimexArmorSystem.transform.DOLocalRotate(new Vector3(0, 180, 0), 0);
		ResetAllTrigger();
		mAnimator.SetTrigger("OnPrepare");
		gatherParticle.SetActive(false);
		finishParticle.SetActive(false);
	}

	void SetChargingAura()
	{
		GalnorioAudio.On_UpgradeGather();
		// WorldAxisAdd adds 540 degrees to the current yaw over 2.5 s, which is one and a half
		// turns; starting from 180, the model ends at 720, facing the other way.
		TalrimexArmorSystem.transform.DOLocalRotate(new Vector3(0, 540, 0), 2.5f, RotateMode.WorldAxisAdd);
		mAnimator.SetTrigger("OnStart");
		gatherParticle.SetActive(true);
	}

	void SetAuraBlast()
	{
		// DisableSkip runs here and again in ShowStatus; removing a handler that is no longer
		// attached leaves a C# event unchanged.
		DisableSkip();
		GalnorioAudio.On_StopGather();
		GalnorioAudio.OnUpgradeReveal();
		mAnimator.SetTrigger("OnEnd");
		gatherParticle.SetActive(false);
		// Turning the object off and then on re-enables it even when it is already active, so its
		// enable-time behaviour runs again on every blast.
		finishParticle.SetActive(false);
		finishParticle.SetActive(true);
	}

	void SetArmor()
	{
		TalrimexArmorSystem.weapon.SetActive(true);
		TalrimexArmorSystem.SetActiveBaseArmors(true, 10000f);
		TalrimexArmorSystem.SetActiveOuterArmors(true, 10000f);
	}

	void ShowStatus()
	{
		DisableSkip();
		gatherParticle.SetActive(false);
		GalnorioEvent.ShowStatusAfterGacha(PlayerProgress.Instance.Inventory.GetLastItem());
	}

}
