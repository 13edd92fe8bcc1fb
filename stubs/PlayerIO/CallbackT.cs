// Stand-in for Player.IO's Callback<T> delegate: a callback with the request's result or error.
namespace PlayerIOClient
{
	/// <summary>Called with a request's result (or its PlayerIOError).</summary>
	public delegate void Callback<T>(T value);
}
