/// <summary>
/// The kinds a buff is described by: what starts it, what ends it and what it does.
/// </summary>
public class BuffAttributeList {

	public enum StartCondition {
		ON_EQUIP,
		ON_HEALTH_BELOW,
		ON_ENERGY_FULL,
		ON_POWERUP_TAKEN
	}

	public enum EndCondition {
		ON_DURATION_END,
		ON_HIT_TAKEN,
		ON_POWERUP_END,
		NEVER
	}

	public enum Effect {
		HEALTH_UP,
		ENERGY_UP,
		DAMAGE_UP,
		SPEED_UP,
		SHIELD
	}
}
