using System.Collections.Generic;

namespace Fentaza.Framework
{
	/// <summary>
	/// What triggering an achievement did: the achievements it unlocked.
	/// </summary>
	public class TTAchievementActions
	{
		public List<string> UnlockedAchievements = new List<string> ();

		/// <summary>
		/// One toast message per unlock.
		/// </summary>
		public List<string> ToMessageList ()
		{
			List<string> messages = new List<string> ();
			foreach (string achievement in UnlockedAchievements)
				messages.Add ("Achievement unlocked: " + achievement);
			return messages;
		}
	}
}
