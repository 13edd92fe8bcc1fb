using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A character's speech bubble: the line, who says it and at which corner of the screen.
/// </summary>
public class CharacterDialog : MonoBehaviour
{
	public static CharacterDialog instance;

	public RectTransform Window;
	public Text txtDialog;
	public Text txtCharacter;
	/// <summary>Window positions by DialogPost (optional).</summary>
	public Vector2[] Posts = new Vector2[0];

	public bool isWindowShowed;
	public DialogCharacters Character;
	public DialogPost Post;

	void Awake()
	{
		instance = this;
		Window.gameObject.SetActive(false);
	}

	public void DoDialog(string text, DialogCharacters character, DialogPost post)
	{
		Character = character;
		Post = post;
		txtDialog.text = text;
		txtCharacter.text = character.ToString();
		if ((int)post < Posts.Length)
			Window.anchoredPosition = Posts[(int)post];
		isWindowShowed = true;
		Window.gameObject.SetActive(true);
		Debug.Log("[Dialog] " + character + ": " + text);
	}

	public void HideWindow()
	{
		isWindowShowed = false;
		Window.gameObject.SetActive(false);
	}
}
