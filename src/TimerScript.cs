/*
 * Runs an on-screen minutes : seconds : hundredths race timer in a UILabel until the object named
 * body trigger reports finish. Start loads the level's limit from PlayerPrefs for
 * TimeForLevelScript and shifts the start back by the static restartTime.
 */
using UnityEngine;
using System;

public class TimerScript : MonoBehaviour {

	public int displaySeconds;
	public int displayMinutes;
	public int startMili;
	public static float restartTime = 0;

	public float startTime;
	public int displayMiliSeconds;
	public UILabel displayTimer;	
	BodyTriggerJS bodytrigger;


	public int seconds,minutes,d;

	public static int minuteCheck;




	// Use this for initialization
	void Start () {
		displayMinutes=PlayerPrefs.GetInt("DisplayMinutes");

		// The level number is the scene index minus 2, so scene 3 reads Minute1 and Second1.
		int levelNum=Application.loadedLevel-2;
		seconds=PlayerPrefs.GetInt("Second"+levelNum);
		minutes=PlayerPrefs.GetInt("Minute"+levelNum);



		displayTimer = this.GetComponent<UILabel>();
		bodytrigger=GameObject.Find ("body trigger").GetComponent<BodyTriggerJS>();

		startTime=Time.time-restartTime;
		startMili=Environment.TickCount;


	}
	
	// Update is called once per frame
	void Update () {

			if(!bodytrigger.finish && this.enabled){
			TimerDisplay();
			}
		
		
	}
	void TimerDisplay(){
		
		String showSeconds = String.Empty;
		String showMili = String.Empty;
		
		displaySeconds = Mathf.FloorToInt(Time.time-startTime);
		displayMiliSeconds=Environment.TickCount-startMili;
		
		if(displayMiliSeconds >= 1000)
		{
			// Moves startMili forward by the whole elapsed count, so counting starts again from
			// now.
			startMili += displayMiliSeconds;
			displayMiliSeconds %= 1000;
		}
		// Milliseconds become hundredths, so 450 shows as 45.
		displayMiliSeconds /= 10;
		
		
		
		if(displaySeconds>=60){
			d=displaySeconds/60;
			displayMinutes=displayMinutes+d;
			startTime+=d*60;
			displaySeconds-=d*60;
		}
		
		

		
		if(displaySeconds<=9)
		{
			showSeconds = "0";
		}
		else
		{
			showSeconds = String.Empty;
		}
		if(displayMiliSeconds<=9)
		{
			showMili = "0";
		}
		else
		{
			showMili = String.Empty;
		}
		
		
		
		// For example, 1 minute, 5 seconds and 7 hundredths give 1 : 05 : 07.
		displayTimer.text = "" +displayMinutes +" : "+ showSeconds + displaySeconds.ToString () +" : "+showMili+displayMiliSeconds.ToString();
		
		
	}
	
	
	
}
