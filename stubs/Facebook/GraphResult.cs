// Stand-in for the Facebook SDK's Graph result: what FB.API hands its callback.
namespace Facebook.Unity
{
	/// <summary>A Graph API answer: raw JSON, plus the error text when it failed.</summary>
	public class GraphResult : IGraphResult
	{
		public string Error { get; private set; }
		public bool Cancelled { get; private set; }
		public string RawResult { get; private set; }

		public GraphResult(string rawResult, string error)
		{
			RawResult = rawResult;
			Error = error;
		}
	}
}
