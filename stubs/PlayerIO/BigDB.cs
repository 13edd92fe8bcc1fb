// Stand-in for Player.IO's BigDB: create, load by keys, load an index range and delete objects in the in-memory server's tables.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlayerIOClient
{
	/// <summary>
	/// BigDB over PlayerIOServer.Tables; every table exists (empty until written). Callbacks run at once.
	/// </summary>
	public class BigDB
	{
		/// <summary>Stores a copy under key; fails if the key is taken.</summary>
		public void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Dictionary<string, DatabaseObject> rows = PlayerIOServer.Table(table);
			if (rows.ContainsKey(key))
			{
				errorCallback(new PlayerIOError(ErrorCode.GeneralError, "BigDB object " + table + "/" + key + " already exists"));
				return;
			}
			rows[key] = obj.Copy(key);
			successCallback(obj.Copy(key));
		}

		/// <summary>One entry per key, in order; null where no object has the key.</summary>
		public void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Dictionary<string, DatabaseObject> rows = PlayerIOServer.Table(table);
			successCallback(keys.Select(k => rows.ContainsKey(k) ? rows[k].Copy(k) : null).ToArray());
		}

		/// <summary>
		/// Objects whose index property lies in [start, stop], ascending, at most limit. indexPath
		/// (values for leading properties of multi-property indexes) is not used.
		/// </summary>
		public void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			string property = PlayerIOServer.Indexes[index];
			DatabaseObject[] found = PlayerIOServer.Table(table).Values
				.Where(o => Compare(o.Get(property), start) >= 0 && Compare(o.Get(property), stop) <= 0)
				.OrderBy(o => o.Get(property), Comparer<object>.Create(Compare)).ThenBy(o => o.Key, StringComparer.Ordinal)
				.Take(limit).Select(o => o.Copy(o.Key)).ToArray();
			successCallback(found);
		}

		/// <summary>Removes the objects with these keys (missing keys are ignored).</summary>
		public void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			Dictionary<string, DatabaseObject> rows = PlayerIOServer.Table(table);
			foreach (string key in keys)
				rows.Remove(key);
			successCallback();
		}

		/// <summary>Compares as dates when either side is a DateTime, else as text.</summary>
		private static int Compare(object a, object b)
		{
			if (a is DateTime || b is DateTime)
				return DatabaseObject.ToDateTime(a).CompareTo(DatabaseObject.ToDateTime(b));
			return string.CompareOrdinal((string)a, (string)b);
		}
	}
}
