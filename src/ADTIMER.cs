/*
 * Counts down a timer shown in an NGUI label. When it hits zero, it resets lives, coin tallies and
 * restart time and reloads the current scene. Time spent minimized is measured from the last focus
 * loss to the next focus gain and taken off the running seconds. PressRealase asks the shared ad
 * script for a rewarded video, shows a wait popup and plays the video three seconds later.
 */
using UnityEngine;

using Prime31;
using System;
using UnityEngine.UI;
public class ADTIMER : MonoBehaviour {
	
	CoinScript coin;
	
	public float seconds=0;
	public float minutes=0;
	public UILabel DisplayTimertext;	
	BodyTriggerJS bodyTrigger;
	public bool IsTimeUp;
	
	public static ADTIMER timervideoad;
	
	public Text counterText;
	public Text pauseText;
	public Text resumeText;
	public Text msgText;
	
	
	int counterValue;
	
	
	/// <summary>
	/// GoToMaximize skips the first focus gain, so only returns after a minimize take time off.
	/// </summary>
	int focusCounter;
	int pauseCounter;
	DateTime lastMinimize;
	double minimizedSeconds;
	
	
	void OnApplicationPause(bool isGamePause)
	{
		if (isGamePause)
		{
			print("seconds in pause");
			pauseCounter++;
			GoToMinimize();
		}
		
	}
	
	
	void OnApplicationFocus(bool isGameFocus)
	{
		if (isGameFocus)
		{
			print("seconds in realease");
			
			focusCounter++;
			
			GoToMaximize();
		}
		else{
			print("seconds in pause if");
			
			pauseCounter++;
			GoToMinimize();
		}
		
		
	}
	
	
	
	public void GoToMaximize()
	{
		
		
		if (focusCounter >= 2)
		{
			minimizedSeconds = (DateTime.Now - lastMinimize).TotalSeconds;
			
			print("seconds" + minimizedSeconds);
			
			if (minutes > 0|| minutes==0)
			{
				
				if (!IsTimeUp)
				{
					
					// The away time is truncated to whole seconds, so 4.8 s away removes 4. If the
					// result is negative, Update rolls to the next minute and adds 60 to seconds,
					// so the rest of the away time carries over.
					seconds -= (int) minimizedSeconds;
					
				}
			}
		}
		
	}
	
	
	public void GoToMinimize()
	{
		lastMinimize = DateTime.Now;
	}
	
	
	// Use this for initialization
	
	void Start () 
	{
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy();
		print ("hey in start in counter");
		
		//This command  makes the  script don’t stop unless you change scene
		Application.runInBackground=true;
		
		
		timervideoad=this;
		
		bodyTrigger=GameObject.Find("body trigger").GetComponent<BodyTriggerJS>();
		
		coin=GameObject.Find("CoinLabel").GetComponent<CoinScript>();
	}
	
	
	
	void OnEnable()
	{
		// Every enable restarts at 1:60, about two minutes in all, because Update counts 60
		// seconds down before dropping the minute.
		minutes = 1;
		seconds=60;
	}
	// Update is called once per frame
	void Update () 
	{
		// Timer countdown
		if(minutes > 0|| minutes==0)
		{
			if (seconds <= 0.01f && !IsTimeUp && minutes > 0)
			{
				minutes--;
				seconds += 60;
				Debug.Log("ResetTimer");
			}
			else if(!IsTimeUp)
			{
				seconds -= Time.deltaTime;
			}
		}
		
		
		if(seconds <= 0.01f&&minutes==0)
		{
			
			IsTimeUp = true;
			minutes=0f;
			seconds =0f;
			
			bodyTrigger.lifeCount=3;
			CoinTriggerScript.coinCount=0;
			CoinScript.displayCoin=0;
			TimerScript.restartTime=0f;
			
			PlayerPrefs.SetInt("SaveLifeLine",3);
			
			
			BodyTriggerJS.count=0;
			
			
			Application.LoadLevel(Application.loadedLevel);
		}
		
		// Both values are floats formatted to two digits, so 1 minute 59.6 seconds shows as 01:60.
		DisplayTimertext.text=string.Format("{0:00}:{1:00}",minutes, seconds);
	}
	
	
    public void Press()
	{
	}
	public void PressRealase()
	{
		
		GoogleMobileAdsDemoScript.admob.RequestRewardBasedVideo();
		GoogleMobileAdsDemoScript.admob.Popup_wait_band.SetActive(true);
		GoogleMobileAdsDemoScript.admob.label_text.text="Please Wait...";
		
		
		Debug.Log("PressRealase");
		
		Invoke("ShowVideo",3.0f);
		
	}
	
	public void ShowVideo()
	{
		GoogleMobileAdsDemoScript.admob.ShowRewardBasedVideo();
	}
	
}
