/// <summary>
/// The player's gun: formation and charge. Initialize puts it back to a single, uncharged shot.
/// </summary>
[System.Serializable]
public class PlayerWeaponSystem {

	public WeaponFormation formation;
	public WeaponChargeStatus chargeStatus;

	public void Initialize() {
		formation = WeaponFormation.SINGLE;
		chargeStatus = WeaponChargeStatus.INITIAL;
	}
}
