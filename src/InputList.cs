/// <summary>
/// Holder of the input enums: the on-screen action buttons and the control schemes.
/// </summary>
public static class InputList
{
	public enum ActionButton
	{
		Pause
	}

	/// <summary>
	/// Stored as an int in PlayerProgress.Settings.ControlMode.
	/// </summary>
	public enum ControlMode
	{
		Touch,
		Virtual
	}
}
