using UnityEngine;

/// <summary>
/// The player's health. Every change is announced through GameplayEventsManager with the health
/// fraction (0..1) before and after it.
/// </summary>
[System.Serializable]
public class PlayerHealth {

	public float MaxHealth;
	public float CurrentHealth;

	public PlayerHealth(float maxHealth) {
		MaxHealth = maxHealth;
		CurrentHealth = maxHealth;
	}

	/// <summary>
	/// Adds amount (negative for damage), kept within 0..MaxHealth.
	/// </summary>
	public void AddHealth(float amount) {
		SetHealth(CurrentHealth + amount);
	}

	/// <summary>
	/// New maximum, with the health full again.
	/// </summary>
	public void Reset(float maxHealth) {
		MaxHealth = maxHealth;
		SetHealth(maxHealth);
	}

	void SetHealth(float value) {
		float before = CurrentHealth / MaxHealth;
		CurrentHealth = Mathf.Clamp(value, 0f, MaxHealth);
		GameplayEventsManager.OnPlayerHealthChanged(before, CurrentHealth / MaxHealth);
	}
}
