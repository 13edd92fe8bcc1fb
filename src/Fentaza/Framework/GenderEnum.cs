namespace Fentaza.Framework
{
	/// <summary>
	/// Player gender reported to analytics.
	/// </summary>
	public enum GenderEnum
	{
		Female
	}
}
