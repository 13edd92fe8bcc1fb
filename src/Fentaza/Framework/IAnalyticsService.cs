using System.Collections.Generic;

namespace Fentaza.Framework
{
	/// <summary>
	/// One analytics backend: purchases, custom events, sessions and the player's demographics.
	/// </summary>
	public interface IAnalyticsService
	{
		void SendIAPTransactionEvent(string productID, decimal price, string currency, string receipt, string signature);
		void SendCustomEvent(string eventName, Dictionary<string, object> parameters);
		void StartSessionEvent(string sessionEventName);
		void EndSessionEvent(string sessionEventName);
		void ClearAllSessionEvent();
		void SendUserGender(GenderEnum gender);
		void SendUserBirthYear(int birthYear);
	}
}
