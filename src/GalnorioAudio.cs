/*
 * Maps each menu and armory sound cue to one GameParameters.SFX value and plays it through
 * AudioManager, so callers such as FreedomDialog name the moment, not the sound. No state is kept;
 * every public method only forwards its value to Play.
 */
using UnityEngine;

/// <summary>
/// The menu and armory sound cues, each one GameParameters.SFX played through AudioManager.
/// </summary>
public static class GalnorioAudio
{
	public static void OnButtonClick() { Play(GameParameters.SFX.ui_button_click); }
	public static void OnItemSelected() { Play(GameParameters.SFX.ui_item_selected); }
	public static void OnStartPursuit() { Play(GameParameters.SFX.ui_start_pursuit); }
	public static void OnTabWindow() { Play(GameParameters.SFX.ui_tab_window); }
	public static void OnUpgradeComplete() { Play(GameParameters.SFX.ui_upgrade_complete); }
	public static void OnUpgradeFail() { Play(GameParameters.SFX.ui_upgrade_fail); }
	public static void OnUpgradeReveal() { Play(GameParameters.SFX.ui_upgrade_reveal); }
	/// <summary>
	/// Plays the same cue as PlaySoundWindowClose; FreedomDialog and FreedomShopDialog use this one
	/// when they hide.
	/// </summary>
	public static void OnWindowClose() { Play(GameParameters.SFX.ui_window_close); }
	public static void OnWindowOpen() { Play(GameParameters.SFX.ui_window_open); }
	public static void On_StopGather() { Play(GameParameters.SFX.ui_stop_gather); }
	public static void On_UpgradeGather() { Play(GameParameters.SFX.ui_upgrade_gather); }
	public static void PlaySoundTargetCompletePriority() { Play(GameParameters.SFX.ui_target_complete_priority); }
	public static void PlaySoundWindowClose() { Play(GameParameters.SFX.ui_window_close); }
	public static void PlaySoundWindowOpen() { Play(GameParameters.SFX.ui_window_open); }
	public static void PlaySoundWindowSlide() { Play(GameParameters.SFX.ui_window_slide); }

	/// <summary>
	/// AudioManager.Instance must exist before any cue fires, or this throws.
	/// </summary>
	static void Play(GameParameters.SFX sfx)
	{
		AudioManager.Instance.PlaySFX(sfx);
	}
}
