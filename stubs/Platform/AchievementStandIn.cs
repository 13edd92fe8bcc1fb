// Stand-in for the SDK platform's achievements: the first trigger of an achievement unlocks it, later ones do nothing.
using System.Collections.Generic;
using Fentaza.Framework;
using UnityEngine;

namespace Fentaza.Platform
{
	/// <summary>
	/// Unlocks per player (profile id); a trigger's transaction lists the achievement only when it
	/// was unlocked by that trigger. No rewards are given.
	/// </summary>
	public class AchievementStandIn
	{
		[Inject] public TriggerAchievementSignal trigger { get; set; }
		[Inject] public ITTPlayerProfile profile { get; set; }

		public readonly HashSet<string> Unlocked = new HashSet<string> ();

		[PostConstruct]
		public void Listen ()
		{
			trigger.AddListener ((achievementId, done) => {
				TTAchievementActions actions = new TTAchievementActions ();
				if (Unlocked.Add (profile.ObjectID + "/" + achievementId))
					actions.UnlockedAchievements.Add (achievementId);
				Debug.Log ("[Achievements] " + achievementId + (actions.UnlockedAchievements.Count > 0 ? " unlocked" : " already unlocked"));
				done (new TTAchievementTransactionModel (actions));
			});
		}
	}
}
