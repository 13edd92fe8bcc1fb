namespace Fentaza.Framework
{
	/// <summary>
	/// The result of triggering an achievement.
	/// </summary>
	public class TTAchievementTransactionModel
	{
		public TTAchievementTransactionModel (TTAchievementActions actions)
		{
			AchievementActions = actions;
		}

		public TTAchievementActions AchievementActions {
			get;
			private set;
		}
	}
}
