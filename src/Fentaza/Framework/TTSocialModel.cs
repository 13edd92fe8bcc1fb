namespace Fentaza.Framework
{
	/// <summary>
	/// The player's social network state; the facade only holds it, so it has no members.
	/// </summary>
	public class TTSocialModel : ISocialModel
	{
	}
}
