using System.Collections.Generic;

namespace Fentaza.Framework
{
	/// <summary>
	/// The player's friends who play the game.
	/// </summary>
	public interface ITTPlayerFriends
	{
		List<TTPlayerModel> PlayerFriends { get; }
	}
}
