/// <summary>
/// Game progression: which features are unlocked (indexed by GameParameters.GameFeatures) and the tutorial reached.
/// </summary>
public class PlayerProgressGame
{
	public bool[] UnlockedFeatureAccess { get; set; } = new bool[System.Enum.GetValues(typeof(GameParameters.GameFeatures)).Length];
	public TutorialLevels TutorialLevel { get; set; }
}
