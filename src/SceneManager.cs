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
		Instance = this;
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
