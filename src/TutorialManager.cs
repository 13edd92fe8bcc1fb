using UnityEngine;

/// <summary>
/// Which tutorial is running now; TUT_NONE when none.
/// </summary>
public class TutorialManager : MonoBehaviour
{
	public static TutorialManager Instance { get; private set; }

	public TutorialLevels activeTutorial = TutorialLevels.TUT_NONE;

	void Awake()
	{
		Instance = this;
	}
}
