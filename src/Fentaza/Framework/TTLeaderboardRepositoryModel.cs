/*
 * Keeps the leaderboard state shared by the leaderboard commands: the current leaderboard, its
 * scores and matches, and one reused list of UI items. Setting a new leaderboard empties the
 * scores and matches. AddScores and AddMatches then swap in the caller's lists by reference. Both
 * generate methods clear, refill and return the same item list, so a list obtained earlier changes
 * on the next call.
 */
using System.Collections.Generic;

namespace Fentaza.Framework
{
	public class TTLeaderboardRepositoryModel :	ITTLeaderboardRepositoryModel {

		private TTLeaderboardModel _currentLeaderboard;
		private List<UILeaderboardItemModel> _leaderboardItems = new List<UILeaderboardItemModel> ();
		private List<TTScoreModel> _scores = new List<TTScoreModel> ();

		private List<TTMatchModel> _matches = new List<TTMatchModel> ();

		[Inject]
		public ITTPlayerProfile playerProfile { get; set; }

		public string LeaderboardId { get; set; }

		/// <summary>
		/// LeaderboardName and IsMatchmakingEnable read the current leaderboard directly, so
		/// SetLeaderboardInformation must have run first.
		/// </summary>
		public string LeaderboardName {
			get { return _currentLeaderboard.Name; }
		}

		public bool IsMatchmakingEnable {
			get { return _currentLeaderboard.EnableMatchmaking; }
		}

		public TTLeaderboardModel CurrentLeaderboard {
			get {
				return _currentLeaderboard;
			}
		}

		public List<TTMatchModel> Matches {
			get {
				return _matches;
			}
		}

		public void SetLeaderboardInformation(TTLeaderboardModel leaderboard) {
			_currentLeaderboard = leaderboard;
			_matches.Clear ();
			_scores.Clear ();
		}

		public void AddScores(List<TTScoreModel> scores) {
			_scores.Clear ();
			_scores = scores;
		}

		public void AddMatches(List<TTMatchModel> matches) {
			_matches.Clear ();
			_matches = matches;
		}

		public List<TTScoreModel> Scores {
			get {
				return _scores;
			}
		}

		public List<UILeaderboardItemModel> GenerateScoreLeaderboardItems() {
			_leaderboardItems.Clear ();

			for (int i = 0; i < _scores.Count ; i++) {
				_leaderboardItems.Add (new UILeaderboardItemModel (_scores [i]));
			}

			return _leaderboardItems;
		}

		public List<UILeaderboardItemModel> GenerateMatchmakingLeaderboardItems() {
			_leaderboardItems.Clear ();

			TTDebug.Log ("Scores : " + _scores.Count);

			for (int i = 0; i < _scores.Count; i++) {
				// Each score's Player must be non-null here. The player's own row never gets a
				// match.
				if (_scores [i].Player.ObjectID.Equals (playerProfile.ObjectID)) { 
					_leaderboardItems.Add (new UILeaderboardItemModel (_scores [i]));
				}
				else {
					bool hasMatch = false;
					// Every match that names this player as attacker or defender adds its own row,
					// so a player in two matches appears twice.
					for (int j = 0; j < _matches.Count; j++) {
						if (_scores [i].Player.ObjectID.Equals (_matches [j].Attacker.ObjectID) || _scores[i].Player.ObjectID.Equals(_matches[j].Defender.ObjectID)) {
							_matches [j].UpdateLeaderboard (_currentLeaderboard);
							_leaderboardItems.Add (new UILeaderboardItemModel (_scores [i], _matches [j]));
							hasMatch = true;
						}
					}

					if (!hasMatch) {
						// Example: scores for self, B and C, one match of self against B, and
						// matchmaking on give three rows: self plain, B with that match, and C
						// with a new match in which the player attacks C.
						if (IsMatchmakingEnable) {
							TTMatchModel match = new TTMatchModel () {
								Attacker = playerProfile.ToPlayerModel (),
								Defender = _scores [i].Player
							};
							match.UpdateLeaderboard (_currentLeaderboard);
							_leaderboardItems.Add (new UILeaderboardItemModel (_scores [i], match));
						} else {
							_leaderboardItems.Add (new UILeaderboardItemModel (_scores [i]));
						}
					}
				}
			}

			return _leaderboardItems;
		}
	}
}
