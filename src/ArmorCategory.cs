/// <summary>
/// Armor role. none shows no category label; the others are looked up by name in GameDatabase.armorTypes.
/// </summary>
public enum ArmorCategory
{
	none,
	attacker,
	defender,
	balanced,
	speedster
}
