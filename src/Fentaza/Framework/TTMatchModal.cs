namespace Fentaza.Framework
{
	/// <summary>
	/// Match modals the SDK can show.
	/// </summary>
	public enum TTMatchModal
	{
		END_MATCH
	}
}
