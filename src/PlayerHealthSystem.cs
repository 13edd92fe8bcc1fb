/// <summary>
/// Holds the player's health; Initialize sets its maximum from the equipped armor and fills it.
/// </summary>
[System.Serializable]
public class PlayerHealthSystem {

	public PlayerHealth health = new PlayerHealth(300f);

	public void Initialize() {
		health.Reset(PlayerProgress.Instance.Inventory.EquippedItem().TotalHealth());
	}
}
