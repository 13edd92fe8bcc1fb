namespace Fentaza.Framework
{
	/// <summary>
	/// HTTP methods of ITTRestService requests.
	/// </summary>
	public enum TThttpMethod
	{
		Get,
		Post
	}
}
