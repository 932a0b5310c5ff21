/*
 * Stand-in for the Android ad plugin that banner_ad calls (GoogleMobileAd, AndroidAdMobController
 * and the plugin's Singleton). There is no network and no ad: each call writes one line beginning
 * [ads]. Not the plugin's code.
 */
using UnityEngine;

public enum GADBannerSize { BANNER }

public class GoogleMobileAdBanner
{
	public GoogleMobileAdBanner(TextAnchor anchor, GADBannerSize size) { Debug.Log("[ads] android banner " + size + " at " + anchor); }
}

public static class GoogleMobileAd
{
	public static void Init() { Debug.Log("[ads] android plugin initialised"); }
	public static void StartInterstitialAd() { Debug.Log("[ads] android interstitials started"); }
	public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) { return new GoogleMobileAdBanner(anchor, size); }
}

public class AndroidAdMobController
{
	bool loaded;

	public void LoadRewardedVideo()
	{
		loaded = true;
		Debug.Log("[ads] android rewarded video loaded");
	}

	public void ShowRewardedVideo()
	{
		Debug.Log(loaded ? "[ads] android rewarded video shown" : "[ads] android rewarded video not loaded");
		loaded = false;
	}
}

namespace SA.Common.Pattern
{
	public static class Singleton<T> where T : new()
	{
		public static readonly T Instance = new T();
	}
}
