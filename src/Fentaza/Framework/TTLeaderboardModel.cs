/*
 * Builds a leaderboard's settings from a parsed JSON object. Only _id is required; if it is
 * absent, the JsonData indexer raises KeyNotFoundException. A missing name or status becomes an
 * empty string, a missing enableMatchmaking becomes false and a missing sort becomes 1. ToString
 * lists every field for logging.
 */
using System;
using LitJson;
using System.Linq;

namespace Fentaza.Framework
{
	public class TTLeaderboardModel
	{
		public TTLeaderboardModel (JsonData responseData)
		{
			ObjectID = (string)responseData ["_id"];
			Name = responseData.Keys.Contains("name") ? (string)responseData ["name"] : string.Empty;
			Status = responseData.Keys.Contains("status") ? (string)responseData ["status"] : string.Empty;
			EnableMatchmaking = responseData.Keys.Contains("enableMatchmaking") ? (bool)responseData ["enableMatchmaking"] : false;
			Sort = responseData.Keys.Contains("sort") ? (int)responseData ["sort"] : 1;
		}

		#region Properties
		public string ObjectID {
			get;
			set;
		}

		public string Name {
			get;
			set;
		}

		public bool EnableMatchmaking {
			get;
			set;
		}

		public string Status {
			get;
			set;
		}

		public int Sort {
			get;
			set;
		}

		#endregion

		public override string ToString ()
		{
			return string.Format ("[TTLeaderboardModel: ObjectID={0}, Name={1}, EnableMatchmaking={2}, Status={3}, Sort={4}]", ObjectID, Name, EnableMatchmaking, Status, Sort);
		}
	}
}
