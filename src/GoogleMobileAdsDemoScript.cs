/*
 * The game's ad manager, reached from every scene through the static admob. Awake keeps one copy
 * across scene loads and listens for the rewarded video's reward; Start requests the banner that
 * the menus destroy. The reward ends the wait of ADTIMER.timervideoad for new lives at once.
 * ImpressionViewAPI reports how long ads have been in view; the reporting service is outside the
 * game, so the report is the line it logs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public static GoogleMobileAdsDemoScript admob;

	public BannerView bannerView;
	public GameObject Popup_wait_band;
	public Text label_text;

	InterstitialAd interstitial;
	RewardBasedVideoAd rewardBasedVideo;

	void Awake ()
	{
		if (admob != null && admob != this)
		{
			Destroy(gameObject);
			return;
		}
		admob = this;
		DontDestroyOnLoad(gameObject);
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
	}

	void Start ()
	{
		RequestBanner((int)AdPosition.Bottom);
	}

	/// <summary>
	/// position is an AdPosition, as the levels pass it.
	/// </summary>
	public void RequestBanner(int position)
	{
		bannerView = new BannerView("banner", AdSize.Banner, (AdPosition)position);
		bannerView.LoadAd(new AdRequest.Builder().Build());
	}

	public void RequestInterstitial()
	{
		interstitial = new InterstitialAd("interstitial");
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		interstitial.Show();
	}

	public void RequestRewardBasedVideo()
	{
		rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), "rewarded");
	}

	public void ShowRewardBasedVideo()
	{
		Popup_wait_band.SetActive(false);
		if (rewardBasedVideo.IsLoaded())
		{
			rewardBasedVideo.Show();
		}
	}

	void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		PrintLog("rewarded video watched");
		ADTIMER.timervideoad.minutes = 0;
		ADTIMER.timervideoad.seconds = 0;
	}

	public void PrintLog(string text)
	{
		Debug.Log(text);
	}

	public void ImpressionViewAPI(int seconds)
	{
		PrintLog("impression reported: ads in view " + seconds + " s");
	}
}
