// Stand-in for Player.IO's ErrorCode: the error kinds the in-memory server reports.
namespace PlayerIOClient
{
	/// <summary>
	/// Kinds of PlayerIOError.
	/// </summary>
	public enum ErrorCode
	{
		GeneralError,
		NotYetConnected,
		BigDBObjectDoesNotExist
	}
}
