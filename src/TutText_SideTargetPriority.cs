using UnityEngine;
using UnityEngine.UI;

public class TutText_SideTargetPriority : MonoBehaviour
{

	public Text txtClassifier;

	int[] PriorityLevels = new int[] { 3, 8, 13, 18, 23, 28, 33, 38, 43, 48 };

	void OnEnable()
	{
		string msg = GameDatabase.Instance.systemMessages[SystemMessageNames.ui_target_locked_priority.ToString()];
		int playerLevel = PlayerProgress.Instance.Player.PlayerLevel.Level;
		int nextPriorityLevel = 0;
		for (var i = 0; i < PriorityLevels.Length; i++)
		{
			if (playerLevel < PriorityLevels[i])
			{
				// The next threshold above the player's level. Level 5 or
				// level 3 gives LV8. At level 48 or above nothing matches and the text reads LV0.
				nextPriorityLevel = PriorityLevels[i];
				break;
			}
		}
		if (msg.Contains("~VALUE~"))
		{
			msg = msg.Replace("~VALUE~", "LV" + nextPriorityLevel);
		}
		if (txtClassifier)
		{
			txtClassifier.text = msg;
		}
	}
}
