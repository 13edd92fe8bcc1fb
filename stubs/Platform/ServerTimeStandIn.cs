// Stand-in for the SDK platform's time server: answers with the machine's UTC clock.
using System;
using Fentaza.Framework;

namespace Fentaza.Platform
{
	/// <summary>
	/// Answers GetUTCTimeSignal with DateTime.UtcNow.
	/// </summary>
	public class ServerTimeStandIn
	{
		[Inject] public GetUTCTimeSignal getUTCTime { get; set; }

		[PostConstruct]
		public void Listen ()
		{
			getUTCTime.AddListener (done => done (DateTime.UtcNow));
		}
	}
}
