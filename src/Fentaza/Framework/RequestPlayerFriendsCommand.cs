/*
 * Loads the player's friends through the Facebook Graph API call for friends who have the app
 * installed, and rebuilds the shared friends list from the reply. The command stays retained until
 * the callback, which releases on every path.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using Facebook.Unity;
using LitJson;

namespace Fentaza.Framework
{
	public class RequestPlayerFriendsCommand : Command
	{
		public RequestPlayerFriendsCommand () : base()
		{
		}

		[Inject]
		public ITTPlayerFriends friends { get; set; }

		[Inject]
		public ITTPlayerProfile playerProfile { get; set; }

		public override void Execute ()
		{
			Retain ();

			FB.API ("/me/friends?installed=1", HttpMethod.GET, OnRequestComplete);
		}

		private void OnRequestComplete(IResult result) {
			if (result == null) {
				Release ();
				return;
			}

			// An error or a cancelled result leaves the existing friends list untouched.
			if (!string.IsNullOrEmpty(result.Error))
			{
			}
			else if (result.Cancelled)
			{
			}
			else if (!string.IsNullOrEmpty(result.RawResult))
			{
				TTDebug.Log ("Facebook Friends ---");

				friends.PlayerFriends.Clear ();

				TTDebug.Log (result.RawResult);

				JsonData jsonData = JsonMapper.ToObject (result.RawResult);

				JsonData friendList = jsonData ["data"];


				for (int i = 0; i < friendList.Count; i++) {
					TTPlayerModel player = new TTPlayerModel () {
						ObjectID = (string)friendList [i] ["id"],
						Name = (string)friendList [i] ["name"]
					};
					friends.PlayerFriends.Add (player);
					TTDebug.Log (player);
				}

				// The current player is appended last, using the access token's user id, so any id
				// list built from these friends includes the player.
				friends.PlayerFriends.Add(new TTPlayerModel (){
					ObjectID = AccessToken.CurrentAccessToken.UserId,
					Name = playerProfile.Name
				});
			}
			Release ();
		}
	}
}
