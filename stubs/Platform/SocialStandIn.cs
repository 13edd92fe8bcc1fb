// Stand-in for the SDK platform's Facebook sharing: friend invites, posts (text, screenshot, image) and gift requests.
using Facebook.Unity;
using Fentaza.Framework;
using UnityEngine;

namespace Fentaza.Platform
{
	/// <summary>
	/// A post succeeds when a Facebook user is signed in (FB.StandIn) and it has its content (an image
	/// or image address). Invites and gift requests are logged as sent.
	/// </summary>
	public class SocialStandIn
	{
		[Inject] public SendInviteSignal invite { get; set; }
		[Inject] public SendInviteCompletedSignal inviteCompleted { get; set; }
		[Inject] public SocialPostSignal post { get; set; }
		[Inject] public SocialPostScreenShotWithDialogSignal postScreenshotWithDialog { get; set; }
		[Inject] public SocialPostImageTextureWithDialogSignal postImageWithDialog { get; set; }
		[Inject] public SocialPostCompletedSignal postCompleted { get; set; }
		[Inject] public SocialPostScreenshotSignal postScreenshot { get; set; }
		[Inject] public SocialPostScreenshotCompletedSignal postScreenshotCompleted { get; set; }
		[Inject] public SocialPostImageSignal postImageURL { get; set; }
		[Inject] public SocialPostImageTextureSignal postImage { get; set; }
		[Inject] public SocialPostImageCompletedSignal postImageCompleted { get; set; }
		[Inject] public AskForItemsSignal askForItems { get; set; }
		[Inject] public GiveItemsSignal giveItems { get; set; }

		[PostConstruct]
		public void Listen ()
		{
			invite.AddListener (() => {
				Request ("invite friends");
				inviteCompleted.Dispatch ();
			});
			post.AddListener (message => postCompleted.Dispatch (Post ("text", message, true)));
			postScreenshotWithDialog.AddListener (message => postCompleted.Dispatch (Post ("screenshot", message, true)));
			postImageWithDialog.AddListener ((image, message) => postCompleted.Dispatch (Post ("image", message, image != null)));
			postScreenshot.AddListener (message => postScreenshotCompleted.Dispatch (Post ("screenshot", message, true)));
			postImage.AddListener ((image, message) => postImageCompleted.Dispatch (Post ("image", message, image != null)));
			postImageURL.AddListener (share => postImageCompleted.Dispatch (Post ("image " + share.ImageURL, share.Message, !string.IsNullOrEmpty (share.ImageURL))));
			askForItems.AddListener ((itemId, type) => Request (type + " " + itemId));
			giveItems.AddListener ((itemId, type) => Request (type + " " + itemId));
		}

		private bool Post (string kind, string message, bool hasContent)
		{
			bool posted = hasContent && FB.StandIn.UserId != null;
			Debug.Log ("[Social] " + kind + " post \"" + message + "\"" + (posted ? " posted" : " not posted"));
			return posted;
		}

		private void Request (string request)
		{
			Debug.Log ("[Social] " + request + " request sent to friends");
		}
	}
}
