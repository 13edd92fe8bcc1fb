/// <summary>
/// Stored options: music, sound effects, voices and the control mode (an InputList.ControlMode value).
/// </summary>
public class PlayerProgressSettings
{
	public bool IsMusicActive { get; set; } = true;
	public bool IsSFXActive { get; set; } = true;
	public bool IsVoiceActive { get; set; } = true;
	public int ControlMode { get; set; }

	public void SetControlMode(int mode)
	{
		ControlMode = mode;
	}
}
