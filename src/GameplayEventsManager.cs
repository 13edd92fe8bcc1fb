/*
 * A static hub for in-game events, where each event is raised by its matching On method. Raising
 * one with no subscribers does nothing, because of the null check. Static events hold their
 * handlers across scenes, so GameManager subscribes in OnEnable and removes its handlers in
 * OnDisable. GameManager raises the state and pause events, and InputsManager raises the pause
 * command.
 */
using System;
using UnityEngine;

/// <summary>
/// In-game events. Each static event on...E is raised by the static On... method of the same name
/// (OnGamePause(bool) raises onGamePauseE).
/// </summary>
public static class GameplayEventsManager
{
	/// <summary>
	/// GameManager.ReadyPhase raises this right after SetState(GameReady), so
	/// onGameStateEnterE(GameReady) listeners run first.
	/// </summary>
	public static event Action onGameStateGameReadyE;
	/// <summary>
	/// GameManager.SetState raises this on each call: GameReady, then BasicGame after ReadyTime
	/// seconds, then EndGame when the run ends.
	/// </summary>
	public static event Action<GameStates> onGameStateEnterE;
	public static event Action onGameStateGameEndedE;
	/// <summary>
	/// GameManager answers with PauseGame(false), which sets Time.timeScale back to 1 and raises
	/// onGamePauseE(false).
	/// </summary>
	public static event Action onGameResumeCountdownEndE;
	public static event Action<PowerupType, float> onPowerupTakenE;
	public static event Action<bool, PowerupType> onPowerupListChangeE;
	public static event Action<bool, GameObject> onPlatformActiveStateChangedE;
	public static event Action<float, float> onPlayerHealthChangedE;
	public static event Action<float, float> onPlayerEnergyChangedE;
	/// <summary>The game was paused (true) or unpaused (false).</summary>
	public static event Action<bool> onGamePauseE;
	/// <summary>The player asked to pause (true) or resume (false).</summary>
	public static event Action<bool> onGamePauseCommandE;
	public static event Action<int> onGameComboChangedE;
	public static event Action<float> onGameComboDurationUpdatedE;
	public static event Action<int> onGameComboEndedE;
	public static event Action<ArmorInventoryItem, bool> onPlayerArmorEquippedE;

	public static void OnGameStateGameReady() { if (onGameStateGameReadyE != null) onGameStateGameReadyE(); }
	public static void OnGameStateEnter(GameStates state) { if (onGameStateEnterE != null) onGameStateEnterE(state); }
	/// <summary>The run is over (GameManager goes to the result).</summary>
	public static void OnGameStateGameEnded() { if (onGameStateGameEndedE != null) onGameStateGameEndedE(); }
	/// <summary>The resume countdown finished (GameManager unpauses).</summary>
	public static void OnGameResumeCountdownEnd() { if (onGameResumeCountdownEndE != null) onGameResumeCountdownEndE(); }
	public static void OnPowerupTaken(PowerupType type, float duration) { if (onPowerupTakenE != null) onPowerupTakenE(type, duration); }
	public static void OnPowerupListChange(bool isActive, PowerupType type) { if (onPowerupListChangeE != null) onPowerupListChangeE(isActive, type); }
	public static void OnPlatformActiveStateChanged(bool isActive, GameObject platform) { if (onPlatformActiveStateChangedE != null) onPlatformActiveStateChangedE(isActive, platform); }
	public static void OnPlayerHealthChanged(float beforePercent, float afterPercent) { if (onPlayerHealthChangedE != null) onPlayerHealthChangedE(beforePercent, afterPercent); }
	public static void OnPlayerEnergyChanged(float beforePercent, float afterPercent) { if (onPlayerEnergyChangedE != null) onPlayerEnergyChangedE(beforePercent, afterPercent); }
	/// <summary>
	/// GameManager.PauseGame raises this after setting Time.timeScale to 0 or 1, so listeners
	/// already see the new time scale.
	/// </summary>
	public static void OnGamePause(bool isPaused) { if (onGamePauseE != null) onGamePauseE(isPaused); }
	/// <summary>
	/// InputsManager raises this with false when pause is pressed while paused; a running game is
	/// paused through GameManager.PauseGame instead.
	/// </summary>
	public static void OnGamePauseCommand(bool isPause) { if (onGamePauseCommandE != null) onGamePauseCommandE(isPause); }
	public static void OnGameComboChanged(int combo) { if (onGameComboChangedE != null) onGameComboChangedE(combo); }
	public static void OnGameComboDurationUpdated(float percentage) { if (onGameComboDurationUpdatedE != null) onGameComboDurationUpdatedE(percentage); }
	public static void OnGameComboEnded(int finalCombo) { if (onGameComboEndedE != null) onGameComboEndedE(finalCombo); }
	public static void OnPlayerArmorEquipped(ArmorInventoryItem item, bool isWeaponEquipped) { if (onPlayerArmorEquippedE != null) onPlayerArmorEquippedE(item, isWeaponEquipped); }
}
