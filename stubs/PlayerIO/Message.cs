// Stand-in for Player.IO's Message: a typed message with positional values.
using System;
using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// A message: its type and the values added in order.
	/// </summary>
	public class Message
	{
		private readonly List<object> values = new List<object>();

		public string Type { get; private set; }

		public Message(string type, params object[] values)
		{
			Type = type;
			this.values.AddRange(values);
		}

		public string GetString(uint index)
		{
			return (string)values[(int)index];
		}
	}
}
