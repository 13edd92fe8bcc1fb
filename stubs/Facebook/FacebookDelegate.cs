// Stand-in for the Facebook SDK's FacebookDelegate<T>: callback of SDK calls.
namespace Facebook.Unity
{
	/// <summary>Called with the result of a Facebook SDK call.</summary>
	public delegate void FacebookDelegate<T>(T result) where T : IResult;
}
