/// <summary>
/// One mission of a daily or event mission schedule: what to do, how much, and its rewards.
/// The constants are its property names in the online database.
/// </summary>
[System.Serializable]
public class MissionScenario {

	public const string ID = "id";
	public const string MISSION_TYPE = "missionType";
	public const string IS_SINGLE_RUN = "isSingleRun";
	public const string TARGET_VALUE = "targetValue";
	public const string MAIN_REWARD_TYPE = "mainRewardType";
	public const string MAIN_REWARD_VALUE = "mainRewardValue";
	public const string EXTRA_REWARD_TYPE = "extraRewardType";
	public const string EXTRA_REWARD_VALUE = "extraRewardValue";

	public int id;
	public MissionTypes missionType;
	/// <summary>The target must be reached within one run rather than over several.</summary>
	public bool isSingleRun;
	public double targetValue;
	public GameRewardTypes mainRewardType;
	public int mainRewardValue;
	public GameRewardTypes extraRewardType;
	public int extraRewardValue;

	public MissionScenario() {
	}

	public MissionScenario(int id, MissionTypes missionType, bool isSingleRun, double targetValue, GameRewardTypes mainRewardType, int mainRewardValue, GameRewardTypes extraRewardType, int extraRewardValue) {
		this.id = id;
		this.missionType = missionType;
		this.isSingleRun = isSingleRun;
		this.targetValue = targetValue;
		this.mainRewardType = mainRewardType;
		this.mainRewardValue = mainRewardValue;
		this.extraRewardType = extraRewardType;
		this.extraRewardValue = extraRewardValue;
	}
}
