using System.Collections.Generic;

namespace Fentaza.Framework
{
	/// <summary>
	/// What triggering an achievement did: the achievements it unlocked and the rewards it gave.
	/// </summary>
	public class TTAchievementActions
	{
		public List<string> UnlockedAchievements = new List<string> ();
		public List<string> Rewards = new List<string> ();

		/// <summary>
		/// One toast message per unlock, then one per reward.
		/// </summary>
		public List<string> ToMessageList ()
		{
			List<string> messages = new List<string> ();
			foreach (string achievement in UnlockedAchievements)
				messages.Add ("Achievement unlocked: " + achievement);
			foreach (string reward in Rewards)
				messages.Add ("Reward received: " + reward);
			return messages;
		}
	}
}
