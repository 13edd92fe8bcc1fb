namespace Fentaza.Framework
{
	/// <summary>
	/// Whether a gift is asked for or given.
	/// </summary>
	public enum TTGiftingType
	{
		Ask,
		Give
	}
}
