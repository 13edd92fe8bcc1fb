// Stand-in for Player.IO's PlayerIOError: an error with its ErrorCode, passed to error callbacks.
using System;

namespace PlayerIOClient
{
	/// <summary>
	/// A Player.IO error; Message is the text given.
	/// </summary>
	public class PlayerIOError : Exception
	{
		public ErrorCode ErrorCode { get; private set; }

		public PlayerIOError(ErrorCode errorCode, string message) : base(message)
		{
			ErrorCode = errorCode;
		}
	}
}
