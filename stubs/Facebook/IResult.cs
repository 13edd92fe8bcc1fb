// Stand-in for the Facebook SDK's IResult: error, cancel flag and raw JSON of an SDK call.
namespace Facebook.Unity
{
	/// <summary>The outcome of a Facebook SDK call.</summary>
	public interface IResult
	{
		/// <summary>Error text, or null on success.</summary>
		string Error { get; }
		bool Cancelled { get; }
		/// <summary>The response JSON.</summary>
		string RawResult { get; }
	}
}
