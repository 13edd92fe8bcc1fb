using UnityEngine;

/// <summary>
/// Plays music, sound effects and voices. There is no sound here: what plays is logged as
/// "[Audio] ...". Each channel can be switched off; the switches are stored in
/// PlayerProgress.Settings.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager Instance { get; private set; }

	public bool isMusicActive = true;
	public bool isSFXActive = true;
	public bool isVoiceActive = true;

	void Awake()
	{
		Instance = this;
		isMusicActive = PlayerProgress.Instance.Settings.IsMusicActive;
		isSFXActive = PlayerProgress.Instance.Settings.IsSFXActive;
		isVoiceActive = PlayerProgress.Instance.Settings.IsVoiceActive;
	}

	public void PlaySFX(GameParameters.SFX sfx)
	{
		if (isSFXActive)
			Debug.Log("[Audio] SFX " + sfx);
	}

	public void PlayVoice(GameParameters.Voices voice)
	{
		if (isVoiceActive)
			Debug.Log("[Audio] Voice " + voice);
	}

	public void SetActiveMusic(bool isActive)
	{
		isMusicActive = isActive;
		PlayerProgress.Instance.Settings.IsMusicActive = isActive;
		Debug.Log("[Audio] Music " + (isActive ? "on" : "off"));
	}

	public void SetActiveSFX(bool isActive)
	{
		isSFXActive = isActive;
		PlayerProgress.Instance.Settings.IsSFXActive = isActive;
	}

	public void SetActiveVoice(bool isActive)
	{
		isVoiceActive = isActive;
		PlayerProgress.Instance.Settings.IsVoiceActive = isActive;
	}
}
