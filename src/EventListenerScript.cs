/*
 * Handles the in-level buttons and the first-run tutorial. NGUI buttons call the paired Pressed
 * and Released methods, which swap sprites and set the motorcycle controller's accelerate, brake
 * and lean flags. Without the SaveTutorialGamePlay key, the timer starts disabled and each release
 * schedules the next page in order: Go, brake, right lean, left lean. The last page saves the key,
 * and releasing left turns the timer on. Pause, retry, next and home reset shared static tallies
 * and load scenes after a short delay that lets the click sound play.
 */
using UnityEngine;

using UnityEngine.UI;
public class EventListenerScript : MonoBehaviour {

AudioClip button_click_1;
GameObject maincamera,bike;
Motorcycle_ControllerJS motor;
	/// <summary>
	/// gObj1 to gObj4 must be set in the Inspector because Start reads their sprites; gObj6 to
	/// gObj8 are found by name.
	/// </summary>
	public GameObject gObj1=null,gObj2=null,gObj3=null,gObj4=null,gObj5=null,gObj6=null,gObj7=null,gObj8=null;
	UISprite yourSprite1=null,yourSprite2=null,yourSprite3=null,yourSprite4=null,yourSprite5=null,yourSprite6=null,yourSprite7=null,yourSprite8=null;

UILabel hiscoreLabel,scoreLabel;

BodyTriggerJS bodyTrigger;
public FinalCalculationScript final;
public TimerScript timer;
	
	public bool retryDone;
	Vector3 scale;
	
	
	public Texture2D progressBar;	
	
	/// <summary>
	/// Setting isLoading makes OnGUI start loading the next build index once; async then feeds the
	/// progress bar.
	/// </summary>
	AsyncOperation async = null; // When loading a level or a scene...
	   private float progress = 0; // For loading Level Bar
	   bool isLoading = false;
	
	
	public static EventListenerScript listener;
	
	
	public GameObject GoTutorialPage,BrakeTutorialpage,RightairRotation,LeftairRotation;
	
	public AudioClip restratSound;
	
	public bool Is_StartControl=false;
	
	
	bool toogle=true;
	
	/// <summary>
	/// Reference resolution for the OnGUI matrix, so GUI rectangles are given in 640 by 1136 units.
	/// </summary>
	float originalWidth = 640f;
	float originalHeight = 1136f;
	
	// Use this for initialization
	void Start () {

		GoogleMobileAdsDemoScript.admob.RequestBanner(1);

		listener=this;
		 // On a first run, control starts in tutorial mode and the Go page opens a tenth of a
		 // second later.
		 if(!PlayerPrefs.HasKey("SaveTutorialGamePlay"))
            {
			
						timer.GetComponent<TimerScript>().enabled=false;
						Is_StartControl=true;
						Invoke("StartGoTutorial",0.1f);
            }
            
		 else
            {
				
				Is_StartControl=false;
						timer.GetComponent<TimerScript>().enabled=true;
            }
         
		bodyTrigger=GameObject.Find("body trigger").GetComponent<BodyTriggerJS>();
		
		button_click_1=Resources.Load("Sounds/button-3") as AudioClip;
		maincamera=GameObject.Find("Main Camera");
		
		
		gObj6=GameObject.Find("Pause");
		gObj7=GameObject.Find("Retry");
		gObj8=GameObject.Find("Next");
		
		
		yourSprite1=gObj1.GetComponent<UISprite>();
		yourSprite2=gObj2.GetComponent<UISprite>();
		yourSprite3=gObj3.GetComponent<UISprite>();
		yourSprite4=gObj4.GetComponent<UISprite>();
		
		
		yourSprite6=gObj6.GetComponent<UISprite>();
		yourSprite7=gObj7.GetComponent<UISprite>();
		
		
		bike=GameObject.Find("2D motorcycle_new1");
		motor=bike.GetComponent<Motorcycle_ControllerJS>();
	}
	
	public void StartGoTutorial()
	{
		GoTutorialPage.SetActive(true);
	}
	
	/// <summary>
	/// Depth 8 lifts the Stop sprite above lower-depth widgets while the page is up; StopReleased
	/// puts it back to 0.
	/// </summary>
	public void StartBrakeTutorial()
	{
		yourSprite2.depth=8;
		BrakeTutorialpage.SetActive(true);
		
		// Time stays frozen until a release handler sets the scale back to 1.
		Time.timeScale=0;
		CancelInvoke("StartBrakeTutorial");
	}
	
	
	public void RightAirRotation()
	{
		yourSprite4.depth=8;
		RightairRotation.SetActive(true);
		
		Time.timeScale=0;
		CancelInvoke("RightAirRotation");
	}
	
	public void LeftAirRotationPage()
	{
		 Debug.Log("LeftAirRotation");
		LeftairRotation.SetActive(true);
		
		// Saving this key ends the tutorial: later releases schedule no pages, and Start skips the
		// tutorial on the next load.
		PlayerPrefs.SetInt("SaveTutorialGamePlay",0);
		PlayerPrefs.Save();
		

		yourSprite4.depth=3;
		yourSprite3.depth=9;
		
		Time.timeScale=0;
		CancelInvoke("LeftAirRotation");
	}
	
	
	void OnGUI()
	{
		// Example: on a 1080 by 1920 screen the scale is about 1.69 each way, so x 230 lands near
		// pixel 388.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1f;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        
        if (isLoading) 
		{
			async = Application.LoadLevelAsync(Application.loadedLevel + 1);
			isLoading = false;
		}
            
            // Draw Level Loading Bar if necessary
            if (async != null && !async.isDone) 
            {
                progress = async.progress;
                // At progress 0.5 the bar is 100 of its 200 units wide.
                GUI.DrawTexture(new Rect(230, 1000, 200 * Mathf.Clamp01(progress), 50), progressBar);
            }
	}
	
	
	void GoPressed()
	{
		yourSprite1.spriteName="Go_down";
		motor.accelerate=true;
		
		 
		 if(PlayerPrefs.HasKey("SaveTutorialGamePlay"))
            {
            
            }else
            {
		   Invoke("StartBrakeTutorial",0.1f);
            }
	}
	
	
	void GoReleased()
	{
		// Releasing Go restores time and closes the first page, which moves the tutorial on.
		Time.timeScale=1;
		
		GoTutorialPage.SetActive(false);
		yourSprite1.spriteName="Go_up";
		
		motor.accelerate=false;
	}
	
	
	
		void StopPressed()
	{
		yourSprite2.spriteName="Stop_down";
		motor.brake=true;
	}
	
	void StopReleased()
	{
		
		Time.timeScale=1;
			yourSprite2.depth=0;
		
		BrakeTutorialpage.SetActive(false);
		
		yourSprite2.spriteName="Stop_up";
		
		motor.brake=false;
		
		if(PlayerPrefs.HasKey("SaveTutorialGamePlay"))
            {
            
            }else
            {
		  Invoke("RightAirRotation",0.1f);
            }
	}
	
	
	
	void LeftPressed()
	{
		yourSprite3.spriteName="Lean_down";
		motor.leftORright=true;
		motor.left=true;
	}
	
	void LeftReleased()
	{
		
		
		Time.timeScale=1;
		
		// This is the tutorial's last step, so it re-enables the controller and turns on the timer
		// that Start disabled on a first run.
		bike.GetComponent<Motorcycle_ControllerJS>().enabled=true;
		yourSprite3.spriteName="Lean_up";
		
		
		 timer.GetComponent<TimerScript>().enabled=true;
		
			yourSprite3.depth=3;
		 LeftairRotation.SetActive(false);
		
		motor.leftORright=false;
		motor.left=false;
	}
	
	
	void RightPressed()
	{
		Debug.Log("RightPressed");
		yourSprite4.spriteName="Lean_down";
		motor.leftORright=true;
		motor.right=true;
	}
	
	void RightReleased()
	{
		Time.timeScale=1;
		
		yourSprite4.spriteName="Lean_up";
	
		RightairRotation.SetActive(false);
		
		motor.leftORright=false;
		motor.right=false;
		
		if(PlayerPrefs.HasKey("SaveTutorialGamePlay"))
            {
            
            }else
            {
		   Invoke("LeftAirRotationPage",0.1f);
		 }
	}
	
	
	void HomePressed()
	{
		GameObject.Find("HomeButton").GetComponent<UISprite>().spriteName="Home_down";
	}
	
	
	void HomeReleased()
	{
		
		// Time scale goes back to 1 first because Invoke runs on scaled time and would not fire
		// while paused.
		Time.timeScale=1;
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy();
		
		
		GameObject.Find("HomeButton").GetComponent<UISprite>().spriteName="Home_up";
		
		
		maincamera.GetComponent<AudioSource>().audio.clip=button_click_1;
		maincamera.GetComponent<AudioSource>().audio.Play();
		
		
		Invoke("GoHome",2f);
	}
	
	
	void PausePressed()
	{
		
		if(!toogle)
		{
			yourSprite6.spriteName="Pause_down_2";
		}
		
		else{
			yourSprite6.spriteName="Pause_down";
		}
	}
	
	
	
	void PauseReleased()
	{
		// toogle is true while the game runs, so after the flip, false means paused: time stops,
		// the pause page opens and forPause hides.
		toogle=!toogle;
		
		if(!toogle)
		{
			Time.timeScale=0;
			yourSprite6.spriteName="Pause_up_2";
			final.pausePage.SetActive(true);
			final.forPause.SetActive(false);
		}
		else
		{
			Time.timeScale=1;
			yourSprite6.spriteName="Pause_up";
			final.pausePage.SetActive(false);
			final.forPause.SetActive(true);
		}
		
		
		maincamera.GetComponent<AudioSource>().audio.clip=button_click_1;
		maincamera.GetComponent<AudioSource>().audio.Play();
	}
	
	
	
	
	void RetryPressed()
	{
		yourSprite7.spriteName="Retry_down";
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy();
	}
	
	
	
	
	void RetryReleased()
	{
		// Time scale goes back to 1 first, as in HomeReleased, so the Invoke below fires while paused.
		Time.timeScale=1;
		
		// The coin tally is kept here, so CoinScript hides the collected coins after the reload.
		Motorcycle_ControllerJS.crash=false;
		
		gameObject.GetComponent<AudioSource>().audio.clip=restratSound;
		gameObject.GetComponent<AudioSource>().audio.Play();
		
		yourSprite7.spriteName="Retry_up";
		
		
		Invoke("GoRetry",1f);
	}
	
	
	
	void GoHome()
	{
		PlayerPrefs.SetInt("DisplayMinutes",0);
		BodyTriggerJS.count=0;
		
		TimerScript.restartTime=0;
		TimerScript.minuteCheck=0;
		CoinTriggerScript.coinCount=0;
		
		Application.LoadLevel("mainpage");
	}
	
	/// <summary>
	/// Restarts the current scene with the timer statics zeroed, whereas GoRetry stores elapsed
	/// time first.
	/// </summary>
	void GoHere()
	{
	
		PlayerPrefs.SetInt("DisplayMinutes",0);
		TimerScript.restartTime=0;
		TimerScript.minuteCheck=0;
		Motorcycle_ControllerJS.checkcount=1;
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	void GoNext()
	{
			PlayerPrefs.SetInt("DisplayMinutes",0);
		TimerScript.restartTime=0;
		TimerScript.minuteCheck=0;
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	public void GoRetry()
	{
		PlayerPrefs.SetInt("DisplayMinutes",timer.displayMinutes);
		retryDone=true;
		
		// Elapsed time since the timer's startTime goes into a static field and the shown minutes
		// into prefs; both outlive the reload below.
		TimerScript.restartTime=Time.time-timer.startTime;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	
	
	void RetryEndPressed()
	{
		GameObject.Find("RetryButton").GetComponent<UISprite>().spriteName="Retry_down";
	}
	
	
	
	void RetryEndReleased()
	{
		Time.timeScale=1;
		// The end-screen retry clears the coin tally and body count, unlike the in-game retry.
		CoinTriggerScript.coinCount=0;
		BodyTriggerJS.count=0;
		
		GameObject.Find("RetryButton").GetComponent<UISprite>().spriteName="Retry_up";
		
		gameObject.GetComponent<AudioSource>().audio.clip=restratSound;
		gameObject.GetComponent<AudioSource>().audio.Play();
		
		Invoke("GoHere",1f);
	}
	
	
	void NextPressed()
	{
		GameObject.Find("NextButton").GetComponent<UISprite>().spriteName="Next_down";
	}
	
	
	
	void NextReleased()
	{
		
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy();
		Time.timeScale=1;
		
		
		CoinTriggerScript.coinCount=0;
		
		GameObject.Find("NextButton").GetComponent<UISprite>().spriteName="Next_up";
		
		maincamera.GetComponent<AudioSource>().audio.clip=button_click_1;
		maincamera.GetComponent<AudioSource>().audio.Play();
		
		
		// GoNext loads the next build index, so levels must sit in build order.
		Invoke("GoNext",0.5f);
		
	}
	
	
	
}
