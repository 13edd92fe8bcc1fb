namespace Fentaza.Framework
{
	/// <summary>
	/// The player's matches; currentActiveMatch is the one being played.
	/// </summary>
	public interface ITTMatchmakingRepositoryModel
	{
		TTMatchModel currentActiveMatch { get; }
	}
}
