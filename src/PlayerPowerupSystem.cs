using System.Collections.Generic;

/// <summary>
/// The power-ups the player runs. Initialize clears them; EndPowerup stops one and announces the
/// list change.
/// </summary>
[System.Serializable]
public class PlayerPowerupSystem {

	public List<PowerupType> activePowerups = new List<PowerupType>();

	public void Initialize() {
		activePowerups.Clear();
	}

	public void EndPowerup(PowerupType type) {
		activePowerups.Remove(type);
		GameplayEventsManager.OnPowerupListChange(false, type);
	}
}
