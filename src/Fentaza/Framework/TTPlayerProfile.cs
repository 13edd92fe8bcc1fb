namespace Fentaza.Framework
{
	/// <summary>
	/// The logged-in player's profile, filled by the login.
	/// </summary>
	public class TTPlayerProfile : ITTPlayerProfile
	{
		public string ObjectID { get; set; }
		public string Name { get; set; }

		public TTPlayerModel ToPlayerModel ()
		{
			return new TTPlayerModel () { ObjectID = ObjectID, Name = Name };
		}
	}
}
