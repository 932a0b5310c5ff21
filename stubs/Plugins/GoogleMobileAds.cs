/*
 * Stand-in for the Google Mobile Ads plugin's API, as GoogleMobileAdsDemoScript and the files in
 * src/GoogleMobileAds call it. There is no network and no ad: each call writes one line beginning
 * [ads], and the rewarded video, once shown, raises its reward at once. Not the plugin's code.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		readonly string name;
		AdSize(string name) { this.name = name; }
		public static readonly AdSize Banner = new AdSize("Banner");
		public override string ToString() { return name; }
	}

	public class AdFailedToLoadEventArgs : EventArgs {}

	public class CustomNativeEventArgs : EventArgs {}

	public class Reward : EventArgs {}

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { Debug.Log("[ads] banner " + adUnitId + " " + adSize + " at " + position); }
		public void LoadAd(AdRequest request) { Debug.Log("[ads] banner loaded"); }
		public void Destroy() { Debug.Log("[ads] banner destroyed"); }
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		public event EventHandler<EventArgs> OnAdLoaded;
		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			Debug.Log("[ads] interstitial " + adUnitId + " loaded");
			if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
		}

		public void Show() { Debug.Log("[ads] interstitial " + adUnitId + " shown"); }
	}

	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		public event EventHandler<Reward> OnAdRewarded;
		bool loaded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = true;
			Debug.Log("[ads] rewarded video " + adUnitId + " loaded");
		}

		public bool IsLoaded() { return loaded; }

		/// <summary>
		/// Plays a blank video, then rewards the watcher.
		/// </summary>
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Debug.Log("[ads] rewarded video shown");
			if (OnAdRewarded != null) OnAdRewarded(this, new Reward());
		}
	}
}
