using System.Collections.Generic;

/// <summary>
/// A scheduled event: a mission set (stored under the DailyMissionScenario names) with the texts
/// and image its banner shows.
/// </summary>
[System.Serializable]
public class EventMissionScenario : DailyMissionScenario {

	public const string TITLE = "title";
	public const string SUB_TITLE = "subTitle";
	public const string DESCRIPTION = "description";
	public const string IMAGE_URL = "imageURL";
	public const string COUNTER_TEXT = "counterText";

	public string title;
	public string subTitle;
	public string description;
	public string imageURL;
	/// <summary>Label of the event's progress counter.</summary>
	public string counterText;

	public EventMissionScenario() {
	}

	public EventMissionScenario(int index, string startTime, string endTime, string keyword, List<MissionScenario> missionElement, string title, string subTitle, string description, string imageURL, string counterText)
		: base(index, startTime, endTime, keyword, missionElement) {
		this.title = title;
		this.subTitle = subTitle;
		this.description = description;
		this.imageURL = imageURL;
		this.counterText = counterText;
	}
}
