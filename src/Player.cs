using UnityEngine;

/// <summary>
/// The player character (singleton). Its systems are set up by their Initialize calls before a run;
/// the armor system is the PlayerArmorSystem on this object or a child.
/// </summary>
public class Player : MonoBehaviour {

	public static Player Instance;

	public PlayerArmorSystem armorSystem;
	public PlayerHealthSystem healthSystem = new PlayerHealthSystem();
	public PlayerEnergySystem energySystem = new PlayerEnergySystem();
	public PlayerBuffSystem buffSystem = new PlayerBuffSystem();
	public PlayerWeaponSystem weaponSystem = new PlayerWeaponSystem();
	public PlayerPowerupSystem powerupSystem = new PlayerPowerupSystem();
	public PlayerMovementSystem movementSystem = new PlayerMovementSystem();

	void Awake() {
		Instance = this;
		if (!armorSystem) {
			armorSystem = GetComponentInChildren<PlayerArmorSystem>(true);
		}
	}
}
