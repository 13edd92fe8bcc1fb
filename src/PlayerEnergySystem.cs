/// <summary>
/// Holds the player's energy; Initialize sets its maximum from the equipped armor and fills it.
/// </summary>
[System.Serializable]
public class PlayerEnergySystem {

	public PlayerEnergy energy = new PlayerEnergy(200f);

	public void Initialize() {
		energy.Reset(PlayerProgress.Instance.Inventory.EquippedItem().TotalEnergy());
	}
}
