/*
 * Holds the player's friends list for injection. The setter replaces the list object, and readers
 * share it without copying.
 */
using System.Collections.Generic;

namespace Fentaza.Framework
{
	public class TTPlayerFriends : ITTPlayerFriends
	{
		List<TTPlayerModel> _friends = new List<TTPlayerModel> ();

		public TTPlayerFriends ()
		{
		}

		#region ITTPlayerFriends implementation

		public List<TTPlayerModel> PlayerFriends {
			get {
				return this._friends;
			}
			set {
				this._friends = value;
			}
		}
		#endregion
	}
}
