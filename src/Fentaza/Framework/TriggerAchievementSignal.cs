using System;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Triggers an achievement; the callback gets the resulting transaction.
	/// </summary>
	public class TriggerAchievementSignal : Signal<string, Action<TTAchievementTransactionModel>> {}
}
