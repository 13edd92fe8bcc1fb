using UnityEngine;

/// <summary>
/// The player's energy. Every change is announced through GameplayEventsManager with the energy
/// fraction (0..1) before and after it.
/// </summary>
[System.Serializable]
public class PlayerEnergy {

	public float MaxEnergy;
	public float CurrentEnergy;

	public PlayerEnergy(float maxEnergy) {
		MaxEnergy = maxEnergy;
		CurrentEnergy = maxEnergy;
	}

	/// <summary>
	/// New maximum, with the energy full again.
	/// </summary>
	public void Reset(float maxEnergy) {
		MaxEnergy = maxEnergy;
		SetEnergy(maxEnergy);
	}

	void SetEnergy(float value) {
		float before = CurrentEnergy / MaxEnergy;
		CurrentEnergy = Mathf.Clamp(value, 0f, MaxEnergy);
		GameplayEventsManager.OnPlayerEnergyChanged(before, CurrentEnergy / MaxEnergy);
	}
}
