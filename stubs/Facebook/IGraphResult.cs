// Stand-in for the Facebook SDK's IGraphResult: the result of a Graph API call.
namespace Facebook.Unity
{
	/// <summary>The result of FB.API.</summary>
	public interface IGraphResult : IResult
	{
	}
}
