namespace Fentaza.Framework
{
	/// <summary>
	/// The match being played, set when a match starts and cleared when it ends.
	/// </summary>
	public class TTMatchmakingRepositoryModel : ITTMatchmakingRepositoryModel
	{
		public TTMatchModel currentActiveMatch { get; set; }
	}
}
