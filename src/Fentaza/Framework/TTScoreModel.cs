/*
 * Builds one score entry from a parsed JSON object. _id, player and value must be present, or the
 * indexer throws KeyNotFoundException, while a JSON null player leaves Player null.
 */
using LitJson;

namespace Fentaza.Framework
{
	public class TTScoreModel
	{
		public TTScoreModel (JsonData responseData)
		{
			ObjectId = (string)responseData ["_id"];
			Player = responseData ["player"] != null ? new TTPlayerModel (responseData ["player"]) : null;
			Score = (int)responseData ["value"];
		}

		#region Properties
		public string ObjectId {
			get;
			set;
		}

		public TTPlayerModel Player {
			get;
			set;
		}

		public int Score {
			get;
			set;
		}
		#endregion

		public override string ToString ()
		{
			return string.Format ("[TTScoreModel: ObjectId={0}, Player={1}, Score={2}]", ObjectId, Player, Score);
		}
	}
}
