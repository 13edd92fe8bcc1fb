using System.Collections.Generic;

/// <summary>
/// A scheduled set of missions, active from startTime to endTime ("yyyy/MM/dd HH:mm:ss").
/// The constants are its property names in the online database; mission i is stored under
/// MISSION_ELEMENT + i.
/// </summary>
[System.Serializable]
public class DailyMissionScenario {

	public const string INDEX = "index";
	public const string START_TIME = "startTime";
	public const string END_TIME = "endTime";
	public const string KEYWORD = "keyword";
	public const string MISSION_ELEMENT = "missionElement";

	public int index;
	public string startTime;
	public string endTime;
	public string keyword;
	public List<MissionScenario> missionElement;

	public DailyMissionScenario() {
	}

	public DailyMissionScenario(int index, string startTime, string endTime, string keyword, List<MissionScenario> missionElement) {
		this.index = index;
		this.startTime = startTime;
		this.endTime = endTime;
		this.keyword = keyword;
		this.missionElement = missionElement;
	}
}
