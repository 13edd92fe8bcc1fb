/// <summary>
/// What another player wears, as stored online under their player id.
/// </summary>
[System.Serializable]
public class UserEquipData {

	public const string PLAYER_NAME = "playerName";
	public const string PLAYER_LEVEL = "playerLevel";
	public const string ARMOR_ID = "armorID";
	public const string ARMOR_LEVEL = "armorLevel";

	public string playerName;
	public string playerID;
	/// <summary>Level plus the fraction towards the next.</summary>
	public float playerLevel;
	public int armorID;
	public float armorLevel;

	public UserEquipData(string playerName, string playerID, float playerLevel, int armorID, float armorLevel) {
		this.playerName = playerName;
		this.playerID = playerID;
		this.playerLevel = playerLevel;
		this.armorID = armorID;
		this.armorLevel = armorLevel;
	}
}
