namespace Fentaza.Framework
{
	/// <summary>
	/// The logged-in player's backend token, sent as the bearer token of REST requests.
	/// </summary>
	public interface IAuthenticationToken
	{
		string membershipToken { get; }
	}
}
