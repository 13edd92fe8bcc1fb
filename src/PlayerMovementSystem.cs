/// <summary>
/// Whether the player may move along each axis (the editor freezes it while rebuilding sections).
/// </summary>
[System.Serializable]
public class PlayerMovementSystem {

	public bool isXMovementEnabled = true;
	public bool isYMovementEnabled = true;

	public void EnableXMovement(bool isEnabled) {
		isXMovementEnabled = isEnabled;
	}

	public void EnableYMovement(bool isEnabled) {
		isYMovementEnabled = isEnabled;
	}
}
