using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// One target line (pause menu, targets window): the priority mission, or the normal target at
/// MissionIndex of ZXMissionManager.activeMissions ("-" when there is none).
/// </summary>
public class TargetChild : MonoBehaviour
{
	public Text txtTarget;
	public int MissionIndex;

	public void GetPriorityData()
	{
		bool active = PlayerProgress.Instance.Missions.IsPriorityActive;
		txtTarget.text = active ? GameDatabase.Instance.systemMessages[SystemMessageNames.ui_mission_priority_mission.ToString()] : "-";
	}

	public void GetMissionData()
	{
		List<MissionScenario> missions = ZXMissionManager.Instance ? ZXMissionManager.Instance.activeMissions : null;
		if (missions == null || MissionIndex >= missions.Count)
		{
			txtTarget.text = "-";
			return;
		}
		MissionScenario mission = missions[MissionIndex];
		txtTarget.text = mission.missionType + " " + mission.targetValue;
	}
}
