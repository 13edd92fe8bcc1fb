namespace Fentaza.Framework
{
	/// <summary>
	/// Login modals the SDK can show.
	/// </summary>
	public enum TTLoginModal
	{
		SOCIAL_LOGIN
	}
}
