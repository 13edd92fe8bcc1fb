/// <summary>
/// The kinds a buff is described by: what starts it, what ends it and what it does.
/// </summary>
public class BuffAttributeList {

	public enum StartCondition {
	}

	public enum EndCondition {
	}

	public enum Effect {
	}
}
