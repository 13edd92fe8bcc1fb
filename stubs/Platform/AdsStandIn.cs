// Stand-in for an ad network (VMax, UnityAds): cached interstitials, one banner, videos that play to the end; no user, so a shown ad closes at once.
using System;
using System.Collections.Generic;
using Fentaza.Framework;
using UnityEngine;

namespace Fentaza.Platform
{
	/// <summary>
	/// An interstitial shows only once cached, and showing uses the cache up; a banner stays until
	/// destroyed; a video is always available and completes. Nobody clicks, so didClickInterstitial
	/// is never raised.
	/// </summary>
	public class AdsStandIn : IAdsService
	{
		public event Action didClickInterstitial;
		public event Action didCloseInterstitial;
		public event Action didCloseBanner;
		public event Action didCloseVideo;
		public event Action didCompleteVideo;

		public readonly List<string> CachedInterstitials = new List<string> ();
		/// <summary>The shown banner's ad id, or null.</summary>
		public string Banner;
		private readonly string network;

		public AdsStandIn (string network)
		{
			this.network = network;
		}

		private void Log (string line)
		{
			Debug.Log ("[" + network + "] " + line);
		}

		public void CacheInterstitialAds (string adId)
		{
			CachedInterstitials.Add (adId);
			Log ("interstitial cached: \"" + adId + "\"");
		}

		public void ShowInterstitialAds ()
		{
			if (CachedInterstitials.Count == 0) {
				Log ("no interstitial cached, nothing shown");
				return;
			}
			Log ("interstitial shown and closed: \"" + CachedInterstitials [0] + "\"");
			CachedInterstitials.RemoveAt (0);
			if (didCloseInterstitial != null)
				didCloseInterstitial ();
		}

		public void ShowBannerAds (string adId)
		{
			Banner = adId;
			Log ("banner shown: \"" + adId + "\"");
		}

		public void ShowVideoAds ()
		{
			Log ("video played to the end");
			if (didCompleteVideo != null)
				didCompleteVideo ();
			if (didCloseVideo != null)
				didCloseVideo ();
		}

		public bool CheckInterstitialAds ()
		{
			return CachedInterstitials.Count > 0;
		}

		public bool CheckVideoAds ()
		{
			return true;
		}

		public void DestroyBannerAds ()
		{
			if (Banner == null)
				return;
			Log ("banner destroyed: \"" + Banner + "\"");
			Banner = null;
			if (didCloseBanner != null)
				didCloseBanner ();
		}
	}
}
