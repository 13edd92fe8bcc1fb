using LitJson;

namespace Fentaza.Framework
{
	/// <summary>
	/// A player as the leaderboard backend sends it inside a score row:
	/// {"_id": "abc", "name": "Alice"}. "_id" is required; "name" defaults to empty.
	/// </summary>
	public class TTPlayerModel
	{
		public TTPlayerModel ()
		{
		}

		/// <summary>
		/// A missing "_id" throws KeyNotFoundException, which fails the score request that read it.
		/// </summary>
		public TTPlayerModel (JsonData playerData)
		{
			ObjectID = (string)playerData ["_id"];
			Name = playerData.Keys.Contains ("name") ? (string)playerData ["name"] : string.Empty;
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
		#endregion

		public override string ToString ()
		{
			return string.Format ("[TTPlayerModel: ObjectID={0}, Name={1}]", ObjectID, Name);
		}
	}
}
