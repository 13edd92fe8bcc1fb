// Stand-in for the game's Player.IO server: BigDB tables in memory (seedable from JSON) and the "TimeGetter" room.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace PlayerIOClient
{
	/// <summary>
	/// The in-memory server behind PlayerIO.Connect: its tables, indexes and room types.
	/// </summary>
	public static class PlayerIOServer
	{
		/// <summary>Table name -> key -> stored object.</summary>
		public static readonly Dictionary<string, Dictionary<string, DatabaseObject>> Tables = new Dictionary<string, Dictionary<string, DatabaseObject>>();

		/// <summary>Index name -> the (dotted) property it orders by.</summary>
		public static readonly Dictionary<string, string> Indexes = new Dictionary<string, string> { { "ByStartTimeAscending", "startTime" } };

		/// <summary>When false, PlayerIO.Connect fails (server unreachable).</summary>
		public static bool Online = true;

		/// <summary>When false, Connect / CreateJoinRoom answers are held back (a network that never replies).</summary>
		public static bool Responding = true;

		/// <summary>Answers of Connect and CreateJoinRoom, delivered by the next Pump.</summary>
		private static readonly Queue<Action> pending = new Queue<Action>();

		/// <summary>Empties every table, drops undelivered answers and puts the server back online.</summary>
		public static void Reset()
		{
			Tables.Clear();
			pending.Clear();
			Online = true;
			Responding = true;
		}

		/// <summary>
		/// Delivers the pending Connect / CreateJoinRoom answers (and those they cause). PlayerIOPump calls
		/// it once a frame: like the real client, connecting answers after the call returned, which
		/// PlayerIOService relies on (it starts its connect countdown after calling).
		/// </summary>
		public static void Pump()
		{
			while (Responding && pending.Count > 0)
				pending.Dequeue()();
		}

		internal static void Later(Action answer)
		{
			PlayerIOPump.Ensure();
			pending.Enqueue(answer);
		}

		/// <summary>
		/// Adds the objects of a JSON file {"Table": {"key": {"prop": value, ...}}}: numbers, bools,
		/// strings (dates stay strings; GetDateTime and ranges parse them) and nested objects.
		/// </summary>
		public static void LoadJson(string path)
		{
			using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(path)))
			{
				foreach (JsonProperty table in document.RootElement.EnumerateObject())
				{
					foreach (JsonProperty row in table.Value.EnumerateObject())
						Table(table.Name)[row.Name] = ToObject(row.Value, row.Name);
				}
			}
		}

		/// <summary>The table's rows (made empty on first use).</summary>
		public static Dictionary<string, DatabaseObject> Table(string name)
		{
			Dictionary<string, DatabaseObject> rows;
			if (!Tables.TryGetValue(name, out rows))
				Tables[name] = rows = new Dictionary<string, DatabaseObject>();
			return rows;
		}

		/// <summary>The TimeGetter room's answer to "Time" (the one message the game sends): the UTC time as "yyyy-MM-dd HH:mm:ss".</summary>
		internal static Message HandleMessage()
		{
			return new Message("Time", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
		}

		private static DatabaseObject ToObject(JsonElement element, string key)
		{
			DatabaseObject obj = new DatabaseObject();
			obj.Key = key;
			foreach (JsonProperty p in element.EnumerateObject())
			{
				JsonElement v = p.Value;
				int i;
				switch (v.ValueKind)
				{
					case JsonValueKind.String: obj.Set(p.Name, v.GetString()); break;
					case JsonValueKind.True: obj.Set(p.Name, true); break;
					case JsonValueKind.False: obj.Set(p.Name, false); break;
					case JsonValueKind.Object: obj.Set(p.Name, ToObject(v, null)); break;
					case JsonValueKind.Number:
						if (v.TryGetInt32(out i)) obj.Set(p.Name, i);
						else obj.Set(p.Name, v.GetDouble());
						break;
				}
			}
			return obj;
		}
	}
}
