namespace Fentaza.Framework
{
	/// <summary>
	/// Kinds of ads the SDK can cache or show.
	/// </summary>
	public enum AdsType
	{
		Interstitial,
		Video,
		Banner
	}
}
