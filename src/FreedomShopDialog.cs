using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shop's purchase pop-up (battery, mineral, bundle or starter pack offer) over the shop window.
/// </summary>
public class FreedomShopDialog : MonoBehaviour
{
	public static FreedomShopDialog Instance { get; private set; }

	public RectTransform Window;
	public Text txtTitle;
	public bool isWindowShowed;
	public ShopDialogType DialogType;

	void Awake()
	{
		Instance = this;
		Window.gameObject.SetActive(false);
	}

	public void ShowDialog(ShopDialogType type)
	{
		DialogType = type;
		txtTitle.text = type.ToString();
		isWindowShowed = true;
		Window.gameObject.SetActive(true);
		GalnorioAudio.OnWindowOpen();
	}

	public void _OnCloseBtn()
	{
		isWindowShowed = false;
		Window.gameObject.SetActive(false);
		GalnorioAudio.OnWindowClose();
	}
}
