namespace Fentaza.Framework
{
	/// <summary>
	/// The backend token the login hands out; null while logged out.
	/// </summary>
	public class TTAuthenticationToken : IAuthenticationToken
	{
		public string membershipToken { get; set; }
	}
}
