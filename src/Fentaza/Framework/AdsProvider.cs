namespace Fentaza.Framework
{
	/// <summary>
	/// Ad networks; names the two IAdsService bindings.
	/// </summary>
	public enum AdsProvider
	{
		VMax,
		UnityAds
	}
}
