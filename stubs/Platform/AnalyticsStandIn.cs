// Stand-in for an analytics backend (Amazon, Unity): records and logs every event it is sent, and the SDK's session signals.
using System.Collections.Generic;
using System.Linq;
using Fentaza.Framework;
using UnityEngine;

namespace Fentaza.Platform
{
	/// <summary>
	/// Keeps each event as one line in Events ("purchase com.x 0.99 USD", "custom Level {level: 3}", ...).
	/// </summary>
	public class AnalyticsStandIn : IAnalyticsService
	{
		public readonly List<string> Events = new List<string> ();
		private readonly string backend;

		[Inject] public StartSessionSignal startSession { get; set; }
		[Inject] public EndSessionSignal endSession { get; set; }

		public AnalyticsStandIn (string backend)
		{
			this.backend = backend;
		}

		[PostConstruct]
		public void Listen ()
		{
			startSession.AddListener (() => Record ("session start"));
			endSession.AddListener (() => Record ("session end"));
		}

		private void Record (string line)
		{
			Events.Add (line);
			Debug.Log ("[" + backend + " analytics] " + line);
		}

		public void SendIAPTransactionEvent (string productID, decimal price, string currency, string receipt, string signature)
		{
			Record ("purchase " + productID + " " + price + " " + currency + " receipt " + receipt);
		}

		public void SendCustomEvent (string eventName, Dictionary<string, object> parameters)
		{
			Record ("custom " + eventName + " {" + string.Join (", ", parameters.Select (p => p.Key + ": " + p.Value)) + "}");
		}

		public void StartSessionEvent (string sessionEventName)
		{
			Record ("session event start " + sessionEventName);
		}

		public void EndSessionEvent (string sessionEventName)
		{
			Record ("session event end " + sessionEventName);
		}

		public void ClearAllSessionEvent ()
		{
			Record ("session events cleared");
		}

		public void SendUserGender (GenderEnum gender)
		{
			Record ("gender " + gender);
		}

		public void SendUserBirthYear (int birthYear)
		{
			Record ("birth year " + birthYear);
		}
	}
}
