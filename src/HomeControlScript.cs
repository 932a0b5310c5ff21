/*
 * Drives the menu scenes' buttons. On the main page it handles the play and sound buttons; on
 * other pages it handles a back button, four theme panels shown one at a time, and 25 level
 * buttons. Button handlers swap NGUI sprite names on press and release, play a click through the
 * main camera's audio source, switch on the fade overlay, and schedule the scene load with Invoke
 * or a coroutine so the load begins about a second later. OnGUI draws a bar sized by the pending
 * asynchronous load's progress. Update fades the overlay once isGone is set, and requests an
 * interstitial ad when the shared play counter reaches three.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class HomeControlScript : MonoBehaviour
{
	public static bool aud_stat = true;

	/// <summary>
	/// One-shot latch that lets Update activate the overlay on the first fading frame only, not
	/// every frame after.
	/// </summary>
	private bool isAllow = true;
	private bool isGone;
	/// <summary>
	/// Slot 0 is the play button and slot 1 the sound button, both filled on the main page only.
	/// Slot 2 is the back button, filled on other pages only, so in each scene the other slots stay
	/// null.
	/// </summary>
	private UISprite[] yourSprite = new UISprite[3];
	public AudioClip button_click_1;
	public GameObject maincamera;
    public GameObject[] gObj;
    public GameObject[] gObj1;
    public GameObject alphaTexture;
    private UITexture uiTexture;
    public GameObject desert;
    public GameObject ice;
    public GameObject dark;
    public GameObject sun;
    public GameObject select;
    public LevelLockScript level;
    public GameObject background;
    public Texture desertT, iceT, darkT, sunT;
    public UITexture uiTextureBack;
    private bool toggle;
    private Vector3 scale;
    /// <summary>
    /// Reference resolution for OnGUI. The GUI rectangles below are written in these units and
    /// scaled to the real screen.
    /// </summary>
    private float originalWidth = 640f; 
    private float originalHeight = 1136f; 
    public Texture2D progressBar;
    /// <summary>
    /// Null until GoPlay or IsLoadingTrue starts a load. OnGUI draws the bar only while this is
    /// non-null and not done.
    /// </summary>
    private AsyncOperation async = null;
    private float progress = 0.0f;
    private bool isLoading = false;


	
	void Start()
	{
        toggle = true;

		// The scene name decides which button set exists. The sound icon is set from
		// Audio_Control's static flag so it matches the state kept from earlier scenes.
		if (Application.loadedLevelName == "mainpage") 
		{
			uiTexture = alphaTexture.GetComponent<UITexture> ();

            // Play ---------------Sound

            yourSprite[0] = gObj1[0].GetComponent<UISprite>();
            yourSprite[1] = gObj1[1].GetComponent<UISprite>();
            if (Audio_Control.audio_control_btn)
            {
                yourSprite[1].spriteName = "Sound_up_2";
            }
            else if (!Audio_Control.audio_control_btn)
            {
                yourSprite[1].spriteName = "Sound_up";
            }
		} 
		else
		{
            // The back button's sprite comes from gObj[8], so that array must hold at least nine
            // entries in these scenes.
            yourSprite[2] = gObj[8].GetComponent<UISprite>();

            // Each true flag overwrites the previous panel choice, so if several are set the last
            // one checked (Ice) stays visible. If none is set, the panels keep their scene state.
            if (Theme_Selected.Is_Desert == true)
            {
                desert.SetActive(true);
                dark.SetActive(false);
                ice.SetActive(false);
                sun.SetActive(false);

                DesertPressed();
            }

            if (Theme_Selected.Is_City == true)
            {
                desert.SetActive(false);
                dark.SetActive(false);
                ice.SetActive(false);
                sun.SetActive(true);

                SunPressed();
            }

            if (Theme_Selected.Is_Forest == true)
            {
                desert.SetActive(false);
                dark.SetActive(true);
                ice.SetActive(false);
                sun.SetActive(false);


                DarkPressed();
            }

            if (Theme_Selected.Is_Ice == true)
            {
                desert.SetActive(false);
                dark.SetActive(false);
                ice.SetActive(true);
                sun.SetActive(false);

                IcePressed();
            }

            uiTextureBack = background.GetComponent<UITexture> ();

		}

	}



    void OnGUI()
    {
        // Example: on a 1280×2272 screen both factors are 2, so the 200-unit bar can reach 400
        // pixels wide.
        scale.x = Screen.width / originalWidth; // calculate hor scale
        scale.y = Screen.height / originalHeight; // calculate vert scale
        scale.z = 1;
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        // progress runs from 0 to 1. For example, 0.45 gives a bar 90 reference units wide drawn
        // at (230,10).
        if (isLoading == true && async != null && !async.isDone)
        {
            progress = async.progress;
            GUI.DrawTexture(new Rect(230, 10, 200 * Mathf.Clamp01(progress), 50), progressBar);
        }
    }


    void Update()
	{

		if (isGone == true) 
		{	
			// The latch makes the SetActive call happen once, while the alpha keeps easing on
			// every later frame.
			if(isAllow == true)
			{
				alphaTexture.SetActive(true);
				isAllow = false;
			
			}
			// Each frame closes 0.6·deltaTime of the remaining gap, about 1% per frame at 60 fps,
			// so alpha approaches 1 but never lands on it exactly.
			uiTexture.alpha = Mathf.Lerp (uiTexture.alpha, 1.0f, 0.6f * Time.deltaTime);
			Debug.Log (uiTexture.alpha);
		}

		// Checked every frame against exactly three. The request fires once each time the shared
		// counter hits that value, and the reset starts the count again.
		if (BodyTriggerJS.adcount == 3) 
		{
			Debug.Log ("StartIntertial");
			GoogleMobileAdsDemoScript.admob.RequestInterstitial ();
		    BodyTriggerJS.adcount = 0;
			Debug.Log ("adcount reset" + BodyTriggerJS.adcount);
		}

	}
   


   
    void PlayPressed()
    {
		// The banner is torn down at press time, before the delayed load that PlayReleased
		// schedules.
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy ();	
		
        yourSprite[0].spriteName = "Start_down";
    }



   

    /// <summary>
    /// Restores the released sprite, plays the click, shows the overlay, then defers the scene
    /// change.
    /// </summary>
    void PlayReleased()
    {
		yourSprite [0].spriteName = "Start_up";
		maincamera.GetComponent<AudioSource>().audio.clip = button_click_1;
		maincamera.GetComponent<AudioSource>().audio.Play();

		alphaTexture.SetActive (true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;
		Debug.Log ("in destroy");
		// The 1.2 s delay separates the click and overlay activation from the load. GoPlay then
		// loads the next scene in build order.
		Invoke ("GoPlay", 1.2f);
		
    }
    void SoundPressed()
    {
        // Pressing only updates the icon and the saved key; the flag itself flips on release.
        // While the flag is true, SoundOFF is written as 0 and saved at once. While it is false,
        // the key is deleted without an explicit Save call.
        if (Audio_Control.audio_control_btn)
        {
            yourSprite[1].spriteName = "Sound_down_2";
            PlayerPrefs.SetInt("SoundOFF", 0);
            PlayerPrefs.Save();
        }
        else if (!Audio_Control.audio_control_btn)
        {
            yourSprite[1].spriteName = "Sound_down";
            PlayerPrefs.DeleteKey("SoundOFF");
        }
    }
    void SoundReleased()
    {
        maincamera.GetComponent<AudioSource>().audio.clip = button_click_1;
        maincamera.GetComponent<AudioSource>().audio.Play();
        // The flag flips here. True maps to volume 0 with the Sound_up_2 icon, and false maps to
        // volume 1 with Sound_up.
        Audio_Control.audio_control_btn = !Audio_Control.audio_control_btn;
        if (Audio_Control.audio_control_btn)
        {
            yourSprite[1].spriteName = "Sound_up_2";
            Audio_Control.volume = 0;
        }
        else if (!Audio_Control.audio_control_btn)
        {
            yourSprite[1].spriteName = "Sound_up";
            Audio_Control.volume = 1;
        }


    }
    void HomePressed()
    {
		Debug.Log ("hey in destroy ------home");
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy ();	
        // The pressed look is applied one second later through fun1, not at once; a release
        // before then cancels it.
        Invoke("fun1", 1f);
        
    }
    public void fun1()
    {
        yourSprite[2].spriteName = "BackDown";
    }
    void HomeReleased()
    {
        CancelInvoke("fun1");
        yourSprite[2].spriteName = "Back";
        maincamera.GetComponent<AudioSource>().audio.clip = button_click_1;
        maincamera.GetComponent<AudioSource>().audio.Play();

		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

		// Uses the same one-second delay as the press handler before leaving for the theme
		// selection page.
		Invoke ("GoHome", 1f);
		

    }
	void GoPlay()
	{
		isLoading = true;
		// Build index of the current scene plus one. Storing the operation lets OnGUI track it.
		async = Application.LoadLevelAsync(Application.loadedLevel + 1);
	}
	void GoHome()
	{
		isLoading = true;
		// LoadLevel is synchronous and does not set async, so no progress bar is drawn for this
		// load.
		Application.LoadLevel("Theme_Selection_Page");
	}

	/// <summary>
	/// Each theme handler hides the select object and shows exactly one of the four theme panels.
	/// </summary>
	void DesertPressed()
	{
		select.SetActive (false);

		desert.SetActive (true);
		ice.SetActive (false);
		dark.SetActive (false);
		sun.SetActive (false);




	}
	void IcePressed()
	{
		select.SetActive (false);

		desert.SetActive (false);
		ice.SetActive (true);
		dark.SetActive (false);
		sun.SetActive (false);


	}
	void DarkPressed()
	{
		select.SetActive (false);

		desert.SetActive (false);
		ice.SetActive (false);
		dark.SetActive (true);
		sun.SetActive (false);



	}
	void SunPressed()
	{
		select.SetActive (false);


		desert.SetActive (false);
		ice.SetActive (false);
		dark.SetActive (false);
		sun.SetActive (true);

   

	}

	/// <summary>
	/// Returns the build-index offset of the active theme's first level: 0 for the desert panel, 25
	/// for ice, 50 for dark and 75 for sun, as the themes stand 25 levels apart in the build.
	/// </summary>
	int CheckActive()
    {
        int Checker = 0;
        if (desert.activeSelf == true)
        {
            Checker = 0;
        }

        else if (ice.activeSelf == true)
        {
            Checker = 25;
        }
        else if (dark.activeSelf == true)
        {
            Checker = 50;
        }
        else if (sun.activeSelf == true)
        {
            Checker = 75;
        }
        return Checker;
    }

	/// <summary>
	/// Waits one second, then loads the scene at current build index + 1 + levelSelected. Example:
	/// GoToLevel3 with the dark panel active gives 50 + 2 = 52, so the target is index current + 53.
	/// </summary>
	IEnumerator IsLoadingTrue(int levelSelected)
	{
		yield return new WaitForSeconds(1.0f);
		async = Application.LoadLevelAsync(Application.loadedLevel + 1 + levelSelected);
		isLoading = true;

	}

	/// <summary>
	/// GoToLevelN adds N−1 to CheckActive's offset. Every variant shows the overlay, sets its isOff
	/// flag, and starts the delayed load.
	/// </summary>
	public void GoToLevel1()
	{
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy (); 
		int levelSelected = CheckActive ();
        alphaTexture.SetActive (true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;
		Debug.Log ("hey in destroy level");
		StartCoroutine (IsLoadingTrue (levelSelected));
	}
    public void GoToLevel2()
    {
        int levelSelected = CheckActive() + 1;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy (); 

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel3()
    {
        int levelSelected = CheckActive() + 2;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel4()
    {
        int levelSelected = CheckActive() + 3;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel5()
    {
        int levelSelected = CheckActive() + 4;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel6()
    {
        int levelSelected = CheckActive() + 5;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel7()
    {
        int levelSelected = CheckActive() + 6;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel8()
    {
        int levelSelected = CheckActive() + 7;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel9()
    {
        int levelSelected = CheckActive() + 8;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel10()
    {
        int levelSelected = CheckActive() + 9;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel11()
    {
        int levelSelected = CheckActive() + 10;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel12()
    {
        int levelSelected = CheckActive() + 11;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel13()
    {
        int levelSelected = CheckActive() + 12;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel14()
    {
        int levelSelected = CheckActive() + 13;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel15()
    {
        int levelSelected = CheckActive() + 14;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel16()
    {
        int levelSelected = CheckActive() + 15;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel17()
    {
        int levelSelected = CheckActive() + 16;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel18()
    {
        int levelSelected = CheckActive() + 17;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel19()
    {
        int levelSelected = CheckActive() + 18;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel20()
    {
        int levelSelected = CheckActive() + 19;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel21()
    {
        int levelSelected = CheckActive() + 20;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel22()
    {
        int levelSelected = CheckActive() + 21;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel23()
    {
        int levelSelected = CheckActive() + 22;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel24()
    {
        int levelSelected = CheckActive() + 23;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }
    public void GoToLevel25()
    {
        int levelSelected = CheckActive() + 24;
        alphaTexture.SetActive(true);
		alphaTexture.GetComponent<ForAlphaScript>().isOff = true;

        StartCoroutine(IsLoadingTrue(levelSelected));
    }

}
