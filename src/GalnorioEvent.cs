using System;

/// <summary>
/// Menu, armory and upgrade-room events. Each static event ending in E is raised by the static
/// method of the same name without "On" and "E" (ShowBlindLight(float) raises OnShowBlindLightE).
/// </summary>
public static class GalnorioEvent
{
	public static event Action OnTapToContinueE;
	public static event Action<float> OnShowBlindLightE;
	public static event Action<float> OnHideBlindLightE;
	public static event Action<int> OnShowGachaTextE;
	public static event Action OnHideGachaTextE;
	public static event Action<GashaponType> OnGachaE;
	public static event Action OnRigGacha_BaseE;
	public static event Action OnRigGacha_SacE;
	public static event Action<int, ArmorInventoryItem, ArmorInventoryItem> OnFusionAnimateE;
	public static event Action<int, ArmorInventoryItem, ArmorInventoryItem> OnPromoteAnimateE;
	public static event Action<ArmorInventoryItem> OnAfterGachaAnimationE;
	public static event Action<ArmorInventoryItem, ArmorInventoryItem> OnAfterUpgradeAnimationE;
	public static event Action<int> OnChangeArmorAfterUpgradeE;
	public static event Action OnStatPlayerPressedE;
	public static event Action OnStatBatteryPressedE;
	public static event Action OnStatMineralPressedE;
	public static event Action OnRedirectToEventE;
	public static event Action OnDisableHardBackPressedFreedomMenuE;
	public static event Action OnEnableHardBackPressedFreedomMenuE;
	public static event Action<GameParameters.ButtonsForTutorial> OnTutorialButtonPressedE;
	public static event Action OnCloseTechBoostE;

	/// <summary>A tap on the screen: skips or continues whatever listens (reveal, result, hints).</summary>
	public static void TapToContinue() { if (OnTapToContinueE != null) OnTapToContinueE(); }
	public static void ShowBlindLight(float time) { if (OnShowBlindLightE != null) OnShowBlindLightE(time); }
	public static void HideBlindLight(float time) { if (OnHideBlindLightE != null) OnHideBlindLightE(time); }
	/// <summary>Shows the rank text of the drawn armor (0 common, 1 rare, 2 epic).</summary>
	public static void ShowGachaText(int rank) { if (OnShowGachaTextE != null) OnShowGachaTextE(rank); }
	public static void HideGachaText() { if (OnHideGachaTextE != null) OnHideGachaTextE(); }
	/// <summary>Draws an armor from that gashapon in the upgrade room.</summary>
	public static void Gacha(GashaponType type) { if (OnGachaE != null) OnGachaE(type); }
	public static void RigGacha_Base() { if (OnRigGacha_BaseE != null) OnRigGacha_BaseE(); }
	public static void RigGacha_Sac() { if (OnRigGacha_SacE != null) OnRigGacha_SacE(); }
	public static void FusionAnimate(int index, ArmorInventoryItem before, ArmorInventoryItem after) { if (OnFusionAnimateE != null) OnFusionAnimateE(index, before, after); }
	public static void PromoteAnimate(int index, ArmorInventoryItem before, ArmorInventoryItem after) { if (OnPromoteAnimateE != null) OnPromoteAnimateE(index, before, after); }
	/// <summary>The reveal reached the status: the gacha animation ended (raises OnAfterGachaAnimationE).</summary>
	public static void ShowStatusAfterGacha(ArmorInventoryItem item) { if (OnAfterGachaAnimationE != null) OnAfterGachaAnimationE(item); }
	public static void AfterUpgradeAnimation(ArmorInventoryItem before, ArmorInventoryItem after) { if (OnAfterUpgradeAnimationE != null) OnAfterUpgradeAnimationE(before, after); }
	public static void ChangeArmorAfterUpgrade(int index) { if (OnChangeArmorAfterUpgradeE != null) OnChangeArmorAfterUpgradeE(index); }
	public static void StatPlayerPressed() { if (OnStatPlayerPressedE != null) OnStatPlayerPressedE(); }
	public static void StatBatteryPressed() { if (OnStatBatteryPressedE != null) OnStatBatteryPressedE(); }
	public static void StatMineralPressed() { if (OnStatMineralPressedE != null) OnStatMineralPressedE(); }
	public static void RedirectToEvent() { if (OnRedirectToEventE != null) OnRedirectToEventE(); }
	/// <summary>A button a tutorial waits for was pressed.</summary>
	public static void TutorialButtonPressed(GameParameters.ButtonsForTutorial button) { if (OnTutorialButtonPressedE != null) OnTutorialButtonPressedE(button); }
	/// <summary>The tech boost window closes (TechBoostController drops an unlaunched choice).</summary>
	public static void CloseTechBoost() { if (OnCloseTechBoostE != null) OnCloseTechBoostE(); }
}
