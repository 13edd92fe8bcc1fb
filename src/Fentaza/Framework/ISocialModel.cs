namespace Fentaza.Framework
{
	/// <summary>
	/// The player's social network state; the facade only holds it.
	/// </summary>
	public interface ISocialModel
	{
	}
}
