namespace Fentaza.Framework
{
	/// <summary>
	/// Analytics backends; names the two IAnalyticsService bindings.
	/// </summary>
	public enum AnalyticsProvider
	{
		Amazon,
		Unity
	}
}
