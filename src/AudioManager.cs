using UnityEngine;

/// <summary>
/// Plays music, sound effects and voices. There is no sound here: what plays is logged as
/// "[Audio] ...". Each channel can be switched off; the switches are stored in
/// PlayerProgress.Settings.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager Instance { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	public void PlaySFX(GameParameters.SFX sfx)
	{
		if (PlayerProgress.Instance.Settings.IsSFXActive)
			Debug.Log("[Audio] SFX " + sfx);
	}

	public void PlayVoice(GameParameters.Voices voice)
	{
		if (PlayerProgress.Instance.Settings.IsVoiceActive)
			Debug.Log("[Audio] Voice " + voice);
	}

	public void SetActiveMusic(bool isActive)
	{
		PlayerProgress.Instance.Settings.IsMusicActive = isActive;
		Debug.Log("[Audio] Music " + (isActive ? "on" : "off"));
	}

	public void SetActiveSFX(bool isActive)
	{
		PlayerProgress.Instance.Settings.IsSFXActive = isActive;
	}

	public void SetActiveVoice(bool isActive)
	{
		PlayerProgress.Instance.Settings.IsVoiceActive = isActive;
	}
}
