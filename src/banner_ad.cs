/*
 * Ad setup at scene start: initialises the ad plugin and creates a lower-right banner two seconds
 * later. On scene 0 it also starts interstitials, loads a rewarded video and requests that it be
 * shown.
 */
using UnityEngine;

public class banner_ad : MonoBehaviour {

	GoogleMobileAdBanner bannerad;
	public static banner_ad Banner;
	void Start () {
		Banner = this;
		
		GoogleMobileAd.Init();
		Invoke ("ShowBannerAD", 2f);
		if(Application.loadedLevel==0){
			
		GoogleMobileAd.StartInterstitialAd(); 
		SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance.LoadRewardedVideo();	
		Invoke ("ShowRewardedAD", 0f);
		}
	}
	
	void ShowBannerAD()
	{
bannerad = GoogleMobileAd.CreateAdBanner(TextAnchor.LowerRight, GADBannerSize.BANNER);
	}
	void ShowRewardedAD()
	{
		
 SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance.ShowRewardedVideo();  
	}
	
}
