namespace Fentaza.Framework
{
	/// <summary>
	/// The logged-in player's profile.
	/// </summary>
	public interface ITTPlayerProfile
	{
		string ObjectID { get; }
		string Name { get; }

		/// <summary>
		/// The player as a TTPlayerModel, as scores and matches carry players.
		/// </summary>
		TTPlayerModel ToPlayerModel();
	}
}
