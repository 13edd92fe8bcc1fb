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
		private static int generatedKeys;

		/// <summary>Stores a copy under key (a generated key when null); fails if the key is taken.</summary>
		public void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Dictionary<string, DatabaseObject> rows = PlayerIOServer.Table(table);
			if (key == null)
				key = "key" + (++generatedKeys);
			if (rows.ContainsKey(key))
			{
				if (errorCallback != null)
					errorCallback(new PlayerIOError(ErrorCode.GeneralError, "BigDB object " + table + "/" + key + " already exists"));
				return;
			}
			rows[key] = obj.Copy(key);
			if (successCallback != null)
				successCallback(obj.Copy(key));
		}

		/// <summary>One entry per key, in order; null where no object has the key.</summary>
		public void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Dictionary<string, DatabaseObject> rows = PlayerIOServer.Table(table);
			DatabaseObject[] found = keys.Select(k => rows.ContainsKey(k) ? rows[k].Copy(k) : null).ToArray();
			if (successCallback != null)
				successCallback(found);
		}

		/// <summary>
		/// Objects whose index property lies in [start, stop] (null = open end), ascending, at most
		/// limit. indexPath (values for leading properties of multi-property indexes) is not used.
		/// </summary>
		public void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			string property;
			if (!PlayerIOServer.Indexes.TryGetValue(index, out property))
			{
				if (errorCallback != null)
					errorCallback(new PlayerIOError(ErrorCode.UnknownIndex, "Unknown index " + index + " on table " + table));
				return;
			}
			DatabaseObject[] found = PlayerIOServer.Table(table).Values
				.Where(o => o.Get(property) != null)
				.Where(o => (start == null || Compare(o.Get(property), start) >= 0) && (stop == null || Compare(o.Get(property), stop) <= 0))
				.OrderBy(o => o.Get(property), Comparer<object>.Create(Compare)).ThenBy(o => o.Key, StringComparer.Ordinal)
				.Take(limit).Select(o => o.Copy(o.Key)).ToArray();
			if (successCallback != null)
				successCallback(found);
		}

		/// <summary>Removes the objects with these keys (missing keys are ignored).</summary>
		public void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			Dictionary<string, DatabaseObject> rows = PlayerIOServer.Table(table);
			foreach (string key in keys)
				rows.Remove(key);
			if (successCallback != null)
				successCallback();
		}

		/// <summary>Compares as dates when either side is a DateTime, as text when either is a string, else as numbers.</summary>
		private static int Compare(object a, object b)
		{
			if (a is DateTime || b is DateTime)
				return DatabaseObject.ToDateTime(a).CompareTo(DatabaseObject.ToDateTime(b));
			if (a is string || b is string)
				return string.CompareOrdinal(Convert.ToString(a), Convert.ToString(b));
			return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
		}
	}
}
