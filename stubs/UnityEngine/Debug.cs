// Stand-in for UnityEngine.Debug: log lines to standard output
using System;

namespace UnityEngine
{
	/// <summary>Writes one line per call to Console.Out; errors are also kept in EngineDriver.Errors.</summary>
	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(message); }
		public static void LogWarning(object message) { Console.Out.WriteLine("[Warning] " + message); }

		public static void LogError(object message)
		{
			EngineDriver.Errors.Add(message + "");
			Console.Out.WriteLine("[Error] " + message);
		}

		public static void LogException(Exception exception)
		{
			EngineDriver.Errors.Add(exception + "");
			Console.Out.WriteLine("[Error] " + exception);
		}
	}
}
