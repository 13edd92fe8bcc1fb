/*
 * Routes show-room events to camera moves and animators. A gacha or tutorial gacha adds the pulled
 * armor, moves the camera to the animation post and starts TalrimexGachaAnimator. Fusion and
 * promote events pass the before and after armor to their animators. The after-animation events
 * move the camera to the status post. Handlers are attached in OnEnable and removed in OnDisable.
 */
using UnityEngine;
using DG.Tweening;
public class TalrimexRoomController : MonoBehaviour {

	public Transform ShowRoomCamera;
	public Transform ArmoryCameraPost;
	public Transform GachaCameraPost;
	public Transform AfterGachaCameraPost;

	public TalrimexFuRomoteAnimator yFusion;
	public TalrimexFuRomoteAnimator yPromote;
	public TalrimexGachaAnimator talrimexGachaAnimator;
	public TalrimexAutoPose talrimexDragRotater;

	public GameObject ChangeArmorParticle;


	/// <summary>
	/// Shared by both rig handlers and reset in OnEnable, so at most one tutorial item is created
	/// per enable, by whichever rig event comes first.
	/// </summary>
	bool isCanCreateTutorialItem;

	void OnEnable()
	{
		isCanCreateTutorialItem = true;
		GalnorioEvent.OnGachaE += HandleOnGachaE;
		GalnorioEvent.OnRigGacha_BaseE += HandleOnRigGacha_BaseE;
		GalnorioEvent.OnRigGacha_SacE += HandleOnRigGacha_SacE;

		GalnorioEvent.OnFusionAnimateE += HandleOnFusionAnimateE;
		GalnorioEvent.OnPromoteAnimateE += HandleOnPromoteAnimateE;

		GalnorioEvent.OnAfterGachaAnimationE += HandleOnAfterGachaAnimationE;
		GalnorioEvent.OnAfterUpgradeAnimationE += HandleOnAfterUpgradeAnimationE;

		GameplayEventsManager.onPlayerArmorEquippedE += OnArmorEquipped;
	}


	
	void OnDisable()
	{
		GalnorioEvent.OnGachaE -= HandleOnGachaE;
		GalnorioEvent.OnRigGacha_BaseE -= HandleOnRigGacha_BaseE;
		GalnorioEvent.OnRigGacha_SacE -= HandleOnRigGacha_SacE;

		GalnorioEvent.OnFusionAnimateE -= HandleOnFusionAnimateE;
		GalnorioEvent.OnPromoteAnimateE -= HandleOnPromoteAnimateE;

		GalnorioEvent.OnAfterGachaAnimationE -= HandleOnAfterGachaAnimationE;
		GalnorioEvent.OnAfterUpgradeAnimationE -= HandleOnAfterUpgradeAnimationE;
		GameplayEventsManager.onPlayerArmorEquippedE -= OnArmorEquipped;
	}

	void OnArmorEquipped(ArmorInventoryItem equip, bool isWeaponEquipped)
	{
		// Toggling the particle object off and on re-enables it even when it is already active, so
		// its enable-time behaviour runs on every equip.
		ChangeArmorParticle.SetActive(false);
		ChangeArmorParticle.SetActive(true);
	}

	void HandleOnAfterGachaAnimationE (ArmorInventoryItem ArmorData)
	{
		MoveCameraToStatusPost();
	}

	void HandleOnAfterUpgradeAnimationE (ArmorInventoryItem Before, ArmorInventoryItem After)
	{
		MoveCameraToStatusPost();
	}

	void MoveCameraToArmoryPost()
	{
		talrimexDragRotater.StartAutoPose();
		// DOMove reads the post's world position at call time, so moving the post later does not
		// redirect a running move; each move takes 0.4 s.
		ShowRoomCamera.DOMove(ArmoryCameraPost.position, 0.4f);
	}

	void MoveCameraToAnimatePost()
	{
		// Auto pose is stopped at the animation post and restarted at the armory and status posts.
		talrimexDragRotater.StopAutoPose();
		ShowRoomCamera.DOMove(GachaCameraPost.position, 0.4f);
	}

	void MoveCameraToStatusPost()
	{
		talrimexDragRotater.StartAutoPose();
		ShowRoomCamera.DOMove(AfterGachaCameraPost.position, 0.4f);
	}


	void HandleOnPromoteAnimateE (int ArmorIndex, ArmorInventoryItem ArmorDataBefore, ArmorInventoryItem ArmorDataAfter)
	{
		MoveCameraToAnimatePost();
		yPromote.DoUpgradeAnim(ArmorIndex, ArmorDataBefore, ArmorDataAfter);
	}

	void HandleOnFusionAnimateE (int ArmorIndex, ArmorInventoryItem ArmorDataBefore, ArmorInventoryItem ArmorDataAfter)
	{
		MoveCameraToAnimatePost();
		yFusion.DoUpgradeAnim(ArmorIndex, ArmorDataBefore, ArmorDataAfter);
	}

	void HandleOnGachaE (GashaponType TargetGacha)
	{
		MoveCameraToAnimatePost();
		// The item must be added before SetTalrimexNaked, which equips the last armour. The reveal
		// also reads it back through GetLastItem.
		InventoryManager.Instance.AddInventoryByGashapon(TargetGacha);
		talrimexGachaAnimator.SetTalrimexNaked();
		talrimexGachaAnimator.StartGachaAnim();
		PlayerEventsManager.OnGachaPurchased(TargetGacha);
	}

	void HandleOnRigGacha_BaseE()
	{
		if(isCanCreateTutorialItem)
		{
			isCanCreateTutorialItem = false;
			MoveCameraToAnimatePost();
			// The base rig charges minerals at generalPrice[1] through UseMinerals, while the
			// other rig charges gears at generalPrice[0] by passing a negative amount to AddGears.
			PlayerProgress.Instance.Currencies.UseMinerals(GameDatabase.Instance.generalPrice[1].GetPrice().Price);
			// Adds the item directly with constant arguments instead of through
			// AddInventoryByGashapon; SetTalrimexNaked then equips it as the newest armor.
			PlayerProgress.Instance.Inventory.AddInventory(1, false, 1, 0f);
			talrimexGachaAnimator.SetTalrimexNaked();
			talrimexGachaAnimator.StartGachaAnim();
			PlayerEventsManager.OnGachaPurchased(GashaponType.GACHA_PREMIUM);
		}
	}

	void HandleOnRigGacha_SacE()
	{
		if(isCanCreateTutorialItem)
		{
			isCanCreateTutorialItem = false;
			MoveCameraToAnimatePost();
			PlayerProgress.Instance.Currencies.AddGears(-GameDatabase.Instance.generalPrice[0].GetPrice().Price);
			PlayerProgress.Instance.Inventory.AddInventory(7, false, 1, 0f);
			talrimexGachaAnimator.SetTalrimexNaked();
			talrimexGachaAnimator.StartGachaAnim();
			PlayerEventsManager.OnGachaPurchased(GashaponType.GACHA_STANDARD);
		}
	}

}
