// Stand-in for the Facebook SDK's AccessToken: the signed-in user's token, from FB.StandIn.UserId.
namespace Facebook.Unity
{
	/// <summary>
	/// The current user's access token; null while nobody is signed in (FB.StandIn.UserId null).
	/// </summary>
	public class AccessToken
	{
		public string UserId { get; private set; }

		private AccessToken(string userId)
		{
			UserId = userId;
		}

		public static AccessToken CurrentAccessToken
		{
			get { return FB.StandIn.UserId == null ? null : new AccessToken(FB.StandIn.UserId); }
		}
	}
}
