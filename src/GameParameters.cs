/// <summary>
/// Holder of the game-wide enums (sounds, voices, unlockable features, tutorial buttons).
/// </summary>
public static class GameParameters
{
	/// <summary>
	/// Sound effects. The armor ones play on the gacha rank text; the ui_ ones are the menu sounds.
	/// </summary>
	public enum SFX
	{
		ui_sound_armor_common,
		ui_sound_armor_rare,
		ui_sound_armor_epic,
		ui_button_click,
		ui_item_selected,
		ui_tab_window,
		ui_window_open,
		ui_window_close,
		ui_window_slide,
		ui_start_pursuit,
		ui_upgrade_complete,
		ui_upgrade_fail,
		ui_upgrade_reveal,
		ui_upgrade_gather,
		ui_stop_gather,
		ui_target_complete_priority
	}

	public enum Voices
	{
		PRE_LOADING_ON_SALUTE
	}

	/// <summary>
	/// Features unlocked during progression. The value is the index into
	/// PlayerProgress.Game.UnlockedFeatureAccess, so keep the order.
	/// </summary>
	public enum GameFeatures
	{
		PRIORITY_RUN,
		TECH_BOOST
	}

	public enum ButtonsForTutorial
	{
		Tut06_StartButton
	}
}
