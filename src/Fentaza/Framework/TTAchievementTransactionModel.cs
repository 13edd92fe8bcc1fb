namespace Fentaza.Framework
{
	/// <summary>
	/// The result of triggering an achievement.
	/// </summary>
	public class TTAchievementTransactionModel
	{
		public TTAchievementTransactionModel (string achievementId, TTAchievementActions actions)
		{
			AchievementId = achievementId;
			AchievementActions = actions;
		}

		public string AchievementId {
			get;
			private set;
		}

		public TTAchievementActions AchievementActions {
			get;
			private set;
		}
	}
}
