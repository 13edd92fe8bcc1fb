// Stand-in for Player.IO's Callback delegate: a success callback without a value.
namespace PlayerIOClient
{
	/// <summary>Called when a request without a result succeeded.</summary>
	public delegate void Callback();
}
