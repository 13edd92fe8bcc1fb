/// <summary>
/// Dialog characters legacy enumeration
/// </summary>
public enum DialogCharacters {
	/// <summary>
	/// Values are positional, so inserting a pose shifts every later character number.
	/// </summary>
	Spike,
	Talrimex,
	Talrimex_Angry,
	Talrimex_Determined,
	Talrimex_Happy,
	Talrimex_Hurt,
	Talrimex_Smile,
	Cammy,
	Cammy_Panic,
	Cammy_Determined,
	Cammy_Grinning,
	Agent_Kare,
	Agent_Notdani,
	Agent_Padil
}
