using UnityEngine;

/// <summary>
/// Loads the game's scenes by TargetScenes (the member's name is the scene's name). It lives across
/// loads; isLoadingScene is true from GoToScene until the new level was loaded.
/// </summary>
public class SceneManager : MonoBehaviour
{
	public static SceneManager Instance { get; private set; }

	public bool isLoadingScene;
	public TargetScenes LastTargetScene;

	void Awake()
	{
		// The copy that arrives with a later scene leaves the living one in charge.
		if (Instance && Instance != this)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		if (transform.parent == null)
			DontDestroyOnLoad(gameObject);
	}

	public void GoToScene(TargetScenes scene)
	{
		Debug.Log("[Scene] Loading " + scene);
		isLoadingScene = true;
		LastTargetScene = scene;
		Application.LoadLevel(scene.ToString());
	}

	void OnLevelWasLoaded(int level)
	{
		isLoadingScene = false;
	}
}
