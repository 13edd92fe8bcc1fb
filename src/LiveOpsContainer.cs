/// <summary>
/// A live-ops schedule entry active from startDate to endDate ("yyyy/MM/dd HH:mm:ss"); stored
/// whole as JSON under CONTENTS, and its dates under the schedule's start/end time names.
/// </summary>
[System.Serializable]
public class LiveOpsContainer {

	public const string START_DATE = "startTime";
	public const string END_DATE = "endTime";
	public const string CONTENTS = "contents";

	public int index;
	public string startDate;
	public string endDate;
}
