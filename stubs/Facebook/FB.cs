// Stand-in for the Facebook SDK's FB: Graph API calls answered from the signed-in user and friends the run gives FB.StandIn.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Facebook.Unity
{
	/// <summary>
	/// FB.API answers the SDK's one query, "/me/friends", with Graph-style JSON
	/// {"data":[{"id","name"}...],"summary":{"total_count":n}} from StandIn.Friends; without a signed-in
	/// user the result carries an error. Callbacks run at once.
	/// </summary>
	public static class FB
	{
		/// <summary>The data the run gives the stand-in (not a Facebook API).</summary>
		public static class StandIn
		{
			/// <summary>The signed-in user's id, or null when nobody is signed in.</summary>
			public static string UserId;
			/// <summary>The signed-in user's name.</summary>
			public static string UserName;
			/// <summary>The user's friends who play the game, as (id, name).</summary>
			public static readonly List<(string Id, string Name)> Friends = new List<(string Id, string Name)>();

			public static void SignIn(string id, string name)
			{
				UserId = id;
				UserName = name;
			}

			public static void AddFriend(string id, string name)
			{
				Friends.Add((id, name));
			}

			/// <summary>Signs out and forgets the friends.</summary>
			public static void Reset()
			{
				UserId = UserName = null;
				Friends.Clear();
			}
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
		{
			if (StandIn.UserId == null)
			{
				callback(Error("An active access token must be used to query information about the current user."));
				return;
			}
			var data = StandIn.Friends.Select(f => new Dictionary<string, string> { { "id", f.Id }, { "name", f.Name } }).ToList();
			callback(new GraphResult(JsonSerializer.Serialize(new Dictionary<string, object> { { "data", data }, { "summary", new Dictionary<string, int> { { "total_count", data.Count } } } }), null));
		}

		private static GraphResult Error(string message)
		{
			string raw = JsonSerializer.Serialize(new Dictionary<string, object> { { "error", new Dictionary<string, string> { { "message", message }, { "type", "OAuthException" } } } });
			return new GraphResult(raw, message);
		}
	}
}
