using UnityEngine;

/// <summary>
/// An on/off switch shown by two icons.
/// </summary>
public class DToggleIcon : MonoBehaviour
{
	public GameObject OnIcon;
	public GameObject OffIcon;
	public bool isToggled;

	public void OnToggleItem()
	{
		SetToggle(!isToggled);
	}

	public void SetToggle(bool isOn)
	{
		isToggled = isOn;
		if (OnIcon) OnIcon.SetActive(isOn);
		if (OffIcon) OffIcon.SetActive(!isOn);
	}
}
