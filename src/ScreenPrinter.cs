using UnityEngine;

/// <summary>
/// On-screen message line of the editor tools; here the messages go to the log.
/// </summary>
public static class ScreenPrinter {

	/// <summary>
	/// highlight asks the on-screen printer to stand the message out; the log line is the same.
	/// </summary>
	public static void Log(string text, bool highlight) {
		Debug.Log(text);
	}
}
