// Stand-in for Player.IO's DatabaseObject: a BigDB object's properties, nested objects and dotted property paths.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PlayerIOClient
{
	/// <summary>
	/// Named values (string, numbers, bool, DateTime, nested DatabaseObject). Getters take a dotted
	/// path ("a.b"); a missing property reads as the type's default.
	/// </summary>
	public class DatabaseObject
	{
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		/// <summary>The key in its table, once stored or loaded.</summary>
		public string Key { get; internal set; }

		public DatabaseObject Set(string property, string value) { return SetValue(property, value); }
		public DatabaseObject Set(string property, int value) { return SetValue(property, value); }
		public DatabaseObject Set(string property, float value) { return SetValue(property, value); }
		public DatabaseObject Set(string property, double value) { return SetValue(property, value); }
		public DatabaseObject Set(string property, bool value) { return SetValue(property, value); }
		public DatabaseObject Set(string property, DateTime value) { return SetValue(property, value); }
		public DatabaseObject Set(string property, DatabaseObject value) { return SetValue(property, value); }

		public string GetString(string path) { object v = Get(path); return v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture); }
		public int GetInt(string path) { return Convert.ToInt32(Get(path) ?? 0, CultureInfo.InvariantCulture); }
		public float GetFloat(string path) { return Convert.ToSingle(Get(path) ?? 0, CultureInfo.InvariantCulture); }
		public double GetDouble(string path) { return Convert.ToDouble(Get(path) ?? 0, CultureInfo.InvariantCulture); }
		public bool GetBool(string path) { return Convert.ToBoolean(Get(path) ?? false, CultureInfo.InvariantCulture); }

		/// <summary>A DateTime property, or a string one parsed (as the JSON seed stores dates).</summary>
		public DateTime GetDateTime(string path) { return ToDateTime(Get(path)); }

		/// <summary>The value at a dotted path, or null.</summary>
		public object Get(string path)
		{
			DatabaseObject current = this;
			string[] parts = path.Split('.');
			for (int i = 0; i < parts.Length - 1; i++)
			{
				object inner;
				current.properties.TryGetValue(parts[i], out inner);
				current = inner as DatabaseObject;
				if (current == null)
					return null;
			}
			object value;
			current.properties.TryGetValue(parts[parts.Length - 1], out value);
			return value;
		}

		private DatabaseObject SetValue(string property, object value)
		{
			properties[property] = value;
			return this;
		}

		internal static DateTime ToDateTime(object value)
		{
			if (value is DateTime)
				return (DateTime)value;
			DateTime parsed;
			DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed);
			return parsed;
		}

		/// <summary>A deep copy with the given key (what the server stores and sends back).</summary>
		internal DatabaseObject Copy(string key)
		{
			DatabaseObject copy = new DatabaseObject();
			copy.Key = key;
			foreach (KeyValuePair<string, object> pair in properties)
			{
				DatabaseObject inner = pair.Value as DatabaseObject;
				copy.properties[pair.Key] = inner != null ? inner.Copy(null) : pair.Value;
			}
			return copy;
		}

		public override string ToString()
		{
			return "{" + string.Join(", ", properties.Select(p => p.Key + ": " + Convert.ToString(p.Value, CultureInfo.InvariantCulture))) + "}";
		}
	}
}
