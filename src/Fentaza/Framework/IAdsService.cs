using System;

namespace Fentaza.Framework
{
	/// <summary>
	/// One ad network: interstitials, banners and rewarded videos, with their close/click events.
	/// </summary>
	public interface IAdsService
	{
		event Action didClickInterstitial;
		event Action didCloseInterstitial;
		event Action didCloseBanner;
		event Action didCloseVideo;
		event Action didCompleteVideo;

		void CacheInterstitialAds(string adId);
		void ShowInterstitialAds();
		void ShowBannerAds(string adId);
		void ShowVideoAds();
		bool CheckInterstitialAds();
		bool CheckVideoAds();
		void DestroyBannerAds();
	}
}
