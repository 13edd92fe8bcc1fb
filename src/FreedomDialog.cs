using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The system message box: a message from GameDatabase.systemMessages with Yes/No or OK buttons.
/// Yes raises OnDialogYesE, then every way of closing raises OnHideDialogWindowE, so listeners
/// added with SetDialog can remove themselves on hide.
/// </summary>
public class FreedomDialog : MonoBehaviour
{
	public static FreedomDialog Instance { get; private set; }

	public static event Action OnDialogYesE;
	public static event Action OnHideDialogWindowE;

	public RectTransform Window;
	public Text txtMessage;
	public Button YesButton;
	public Button NoButton;
	public Button OkButton;
	public float AnimTime = 0.2f;

	public bool isWindowShowed;
	public FreedomDialogType DialogType;
	public SystemMessageNames MessageName;

	/// <summary>Raises OnDialogYesE.</summary>
	public static void DialogYes() { if (OnDialogYesE != null) OnDialogYesE(); }
	/// <summary>Raises OnHideDialogWindowE.</summary>
	public static void HideDialogWindow() { if (OnHideDialogWindowE != null) OnHideDialogWindowE(); }

	void Awake()
	{
		Instance = this;
		YesButton.onClick.AddListener(_OnYesBtn);
		NoButton.onClick.AddListener(_OnNoBtn);
		OkButton.onClick.AddListener(_OnCloseBtn);
		Window.gameObject.SetActive(false);
	}

	/// <summary>Opens the box with that message and the buttons of that type.</summary>
	public void SetDialog(FreedomDialogType type, SystemMessageNames message)
	{
		DialogType = type;
		MessageName = message;
		txtMessage.text = GameDatabase.Instance.systemMessages[message.ToString()];
		YesButton.gameObject.SetActive(type == FreedomDialogType.YES_NO_DIALOG);
		NoButton.gameObject.SetActive(type == FreedomDialogType.YES_NO_DIALOG);
		OkButton.gameObject.SetActive(type == FreedomDialogType.OK_DIALOG);
		isWindowShowed = true;
		Window.gameObject.SetActive(true);
		Window.localScale = Vector3.zero;
		Window.DOScale(Vector3.one, AnimTime).SetUpdate(true);
		GalnorioAudio.OnWindowOpen();
		Debug.Log("[Dialog] " + message + ": " + txtMessage.text);
	}

	public void _OnYesBtn()
	{
		if (!isWindowShowed)
			return;
		GalnorioAudio.OnButtonClick();
		// Yes goes first: hide listeners usually remove the yes listeners.
		DialogYes();
		HideWindow();
	}

	public void _OnNoBtn()
	{
		if (!isWindowShowed)
			return;
		GalnorioAudio.OnButtonClick();
		HideWindow();
	}

	/// <summary>The OK button and the close cross.</summary>
	public void _OnCloseBtn()
	{
		_OnNoBtn();
	}

	/// <summary>The device back key answers No.</summary>
	public void _OnHardBackButton()
	{
		_OnNoBtn();
	}

	void HideWindow()
	{
		isWindowShowed = false;
		Window.gameObject.SetActive(false);
		GalnorioAudio.OnWindowClose();
		HideDialogWindow();
	}
}
