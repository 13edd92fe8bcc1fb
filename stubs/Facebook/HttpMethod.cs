// Stand-in for the Facebook SDK's HttpMethod: the verb of a Graph API call.
namespace Facebook.Unity
{
	/// <summary>Graph API request verb.</summary>
	public enum HttpMethod
	{
		GET
	}
}
