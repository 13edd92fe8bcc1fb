/*
 * Checks how the leaderboard models read LitJson data and how TTLeaderboardRepositoryModel turns
 * stored scores and matches into UI rows. Repo builds a repository with a fixed logged-in profile,
 * a leaderboard whose matchmaking flag the test chooses, and three scores from 300 down to 100.
 * The first of those scores belongs to the profile's player, and each test calls a row generator
 * on the result.
 */
using System.Collections.Generic;
using Fentaza.Framework;
using LitJson;
using Xunit;

namespace Game.Tests.Sdk
{
	/// <summary>
	/// The leaderboard JSON models and the repository's row building.
	/// </summary>
	public class LeaderboardRepositoryTests
	{
		/// <summary>
		/// The logged-in player for the repository's [Inject] profile.
		/// </summary>
		class Profile : ITTPlayerProfile
		{
			/// <summary>
			/// The id "me" matches the first score's player, which is what makes that row the
			/// player's own row in the matchmaking test.
			/// </summary>
			public string ObjectID { get { return "me"; } }
			public string Name { get { return "Me"; } }
			public TTPlayerModel ToPlayerModel () { return new TTPlayerModel () { ObjectID = ObjectID, Name = Name }; }
		}

		static TTScoreModel Score (string id, string player, int value)
		{
			// The player's name is N followed by the player id, which is where expected names such
			// as Nme come from.
			return new TTScoreModel (JsonMapper.ToObject ("{\"_id\":\"" + id + "\",\"player\":{\"_id\":\"" + player + "\",\"name\":\"N" + player + "\"},\"value\":" + value + "}"));
		}

		static TTLeaderboardRepositoryModel Repo (bool matchmaking)
		{
			TTLeaderboardRepositoryModel repo = new TTLeaderboardRepositoryModel () { playerProfile = new Profile () };
			repo.SetLeaderboardInformation (new TTLeaderboardModel (JsonMapper.ToObject ("{\"_id\":\"lb\",\"enableMatchmaking\":" + (matchmaking ? "true" : "false") + "}")));
			repo.AddScores (new List<TTScoreModel> { Score ("s1", "me", 300), Score ("s2", "bob", 200), Score ("s3", "eve", 100) });
			return repo;
		}

		[Fact]
		public void LeaderboardJsonDefaultsOptionalKeys ()
		{
			// Only _id is required. A missing name and status read as empty, matchmaking as false
			// and sort as 1, and leaving out _id throws KeyNotFoundException.
			TTLeaderboardModel bare = new TTLeaderboardModel (JsonMapper.ToObject ("{\"_id\":\"lb\"}"));
			Assert.Equal (("lb", "", "", false, 1), (bare.ObjectID, bare.Name, bare.Status, bare.EnableMatchmaking, bare.Sort));
			TTLeaderboardModel full = new TTLeaderboardModel (JsonMapper.ToObject ("{\"_id\":\"lb\",\"name\":\"Top\",\"status\":\"live\",\"enableMatchmaking\":true,\"sort\":-1}"));
			Assert.Equal (("Top", "live", true, -1), (full.Name, full.Status, full.EnableMatchmaking, full.Sort));
			Assert.Throws<KeyNotFoundException> (() => new TTLeaderboardModel (JsonMapper.ToObject ("{\"name\":\"x\"}")));
		}

		[Fact]
		public void ScoreJsonReadsPlayerAndNeedsRequiredKeys ()
		{
			TTScoreModel score = Score ("s1", "bob", 42);
			Assert.Equal (("s1", "bob", "Nbob", 42), (score.ObjectId, score.Player.ObjectID, score.Player.Name, score.Score));
			// player may be null, and a player without a name reads as empty. A missing player or
			// value key throws.
			Assert.Null (new TTScoreModel (JsonMapper.ToObject ("{\"_id\":\"s\",\"player\":null,\"value\":1}")).Player);
			Assert.Equal ("", new TTScoreModel (JsonMapper.ToObject ("{\"_id\":\"s\",\"player\":{\"_id\":\"p\"},\"value\":1}")).Player.Name);
			Assert.Throws<KeyNotFoundException> (() => new TTScoreModel (JsonMapper.ToObject ("{\"_id\":\"s\",\"value\":1}")));
			Assert.Throws<KeyNotFoundException> (() => new TTScoreModel (JsonMapper.ToObject ("{\"_id\":\"s\",\"player\":null}")));
		}

		[Fact]
		public void ScoreRowsHaveNoMatch ()
		{
			List<UILeaderboardItemModel> rows = Repo (true).GenerateScoreLeaderboardItems ();
			Assert.Equal (new[] { "Nme", "Nbob", "Neve" }, rows.ConvertAll (r => r.PlayerName));
			Assert.Equal (new[] { 300, 200, 100 }, rows.ConvertAll (r => r.Value));
			Assert.All (rows, r => Assert.Null (r.Match));
		}

		[Fact]
		public void MatchmakingRowsPairMatchesOrNewChallenges ()
		{
			TTLeaderboardRepositoryModel repo = Repo (true);
			TTPlayerModel me = new TTPlayerModel () { ObjectID = "me" }, bob = new TTPlayerModel () { ObjectID = "bob" };
			// The player attacks bob in one match and bob attacks back in the other, so both
			// matches are expected on bob's rows in list order. Eve has no match, so a new one is
			// built with the player attacking and the current leaderboard attached.
			repo.AddMatches (new List<TTMatchModel> { new TTMatchModel () { Attacker = me, Defender = bob }, new TTMatchModel () { Attacker = bob, Defender = me } });
			List<UILeaderboardItemModel> rows = repo.GenerateMatchmakingLeaderboardItems ();

			// Own row without a match, two rows for bob's two matches, a new challenge against eve.
			Assert.Equal (new[] { "me", "bob", "bob", "eve" }, rows.ConvertAll (r => r.Score.Player.ObjectID));
			Assert.Null (rows [0].Match);
			Assert.Same (repo.Matches [0], rows [1].Match);
			Assert.Same (repo.Matches [1], rows [2].Match);
			Assert.Equal (("me", "eve"), (rows [3].Match.Attacker.ObjectID, rows [3].Match.Defender.ObjectID));
			Assert.Same (repo.CurrentLeaderboard, rows [3].Match.Leaderboard);
		}

		[Fact]
		public void MatchmakingOffGivesPlainRows ()
		{
			// With matchmaking off, this generator gives one plain row per score, none of them
			// with a match.
			List<UILeaderboardItemModel> rows = Repo (false).GenerateMatchmakingLeaderboardItems ();
			Assert.Equal (3, rows.Count);
			Assert.All (rows, r => Assert.Null (r.Match));
		}
	}
}
