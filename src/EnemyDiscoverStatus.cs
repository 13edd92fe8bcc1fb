/// <summary>
/// Two discovery states for an enemy: undiscovered (0) or found (1).
/// </summary>
public enum EnemyDiscoverStatus
{
	STATUS_UNDISCOVERED,
	STATUS_FOUND
};
