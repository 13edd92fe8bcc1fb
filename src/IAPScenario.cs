using System.Collections.Generic;

/// <summary>
/// A schedule of the in-app purchase ids on offer from startTime to endTime ("yyyy/MM/dd HH:mm:ss").
/// </summary>
[System.Serializable]
public class IAPScenario {

	public int index;
	public string startTime;
	public string endTime;
	public List<string> activeIAP;

	public IAPScenario(int index, string startTime, string endTime, List<string> activeIAP) {
		this.index = index;
		this.startTime = startTime;
		this.endTime = endTime;
		this.activeIAP = activeIAP;
	}
}
