// Stand-in for the SDK platform's login: signs in with the Facebook stand-in's user, logs out, unlinks Facebook.
using Facebook.Unity;
using Fentaza.Framework;
using UnityEngine;

namespace Fentaza.Platform
{
	/// <summary>
	/// The social login modal signs in the user Facebook has signed in (FB.StandIn): the profile
	/// takes the Facebook id and name, a token is issued and the player is known to the leaderboard
	/// server. Without a Facebook user the modal closes with no login. Unlink works once per login.
	/// </summary>
	public class LoginStandIn
	{
		[Inject] public ShowLoginModalSignal showLogin { get; set; }
		[Inject] public LoginSuccessSignal loginSuccess { get; set; }
		[Inject] public LogoutSignal logout { get; set; }
		[Inject] public UnlinkFacebookSignal unlink { get; set; }
		[Inject] public UnlinkSuccessSignal unlinkSuccess { get; set; }
		[Inject] public UnlinkFailSignal unlinkFail { get; set; }
		[Inject] public IFentazaSDKConfig config { get; set; }
		[Inject] public ITTPlayerProfile profile { get; set; }
		[Inject] public IAuthenticationToken token { get; set; }

		private bool facebookLinked;

		[PostConstruct]
		public void Listen ()
		{
			showLogin.AddListener (Login);
			logout.AddListener (Logout);
			unlink.AddListener (Unlink);
		}

		private void Login (TTLoginModal modal)
		{
			if (FB.StandIn.UserId == null) {
				Debug.Log ("[Login] " + modal + " closed: no Facebook user signed in");
				return;
			}
			TTPlayerProfile player = (TTPlayerProfile)profile;
			player.ObjectID = FB.StandIn.UserId;
			player.Name = FB.StandIn.UserName;
			((TTAuthenticationToken)token).membershipToken = "token-" + player.ObjectID;
			((FentazaSDKConfig)config).isLoggedin = facebookLinked = true;
			LeaderboardServer.AddPlayer (player.ObjectID, player.Name);
			Debug.Log ("[Login] logged in as " + player.ObjectID + " (" + player.Name + ")");
			loginSuccess.Dispatch ();
		}

		private void Logout ()
		{
			((FentazaSDKConfig)config).isLoggedin = facebookLinked = false;
			((TTAuthenticationToken)token).membershipToken = null;
			Debug.Log ("[Login] logged out");
		}

		private void Unlink ()
		{
			if (!facebookLinked) {
				Debug.Log ("[Login] unlink failed: no Facebook account linked");
				unlinkFail.Dispatch ();
				return;
			}
			facebookLinked = false;
			Debug.Log ("[Login] Facebook unlinked");
			unlinkSuccess.Dispatch ();
		}
	}
}
