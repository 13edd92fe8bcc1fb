/*
 * Starts in-app purchase setup as a command that stays retained until the purchase service reports
 * its initialization result. Without a connection it releases at once and never calls Init. On the
 * callback it releases whatever the success flag says.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;

namespace Fentaza.Framework
{
	public class InitIAPCommand : Command
	{
		public InitIAPCommand () : base()
		{
		}

		[Inject]
		public IIAPService unibillIAPservice { get; set; }

		public override void Execute ()
		{
			TTDebug.Log ("Initialize In App Purchase");
			Retain ();
			if (TTCheckInternetConnection.IsConnectionAvailable ()) {
				unibillIAPservice.onInitComplete += OnIAPInitComplete;
				unibillIAPservice.Init ();
			} else {
				TTDebug.Log ("[InitIAPCommand] No Internet, Release");
				Release ();
			}
		}
		private void OnIAPInitComplete(bool isSuccess) {
			Release ();
		}
	}
}
