/*
 * Shows the level-end page with a star rating and decides whether the Next buttons appear. Update
 * watches the body trigger's finish flag. On finish, it clears the static tallies, rates the run
 * and saves the rating, then rechecks stars, so a fresh rating of two or more shows Next at once.
 * Ratings are stored in PlayerPrefs under a world name plus a level number from 1 to 25: build
 * indexes 3 to 27 are Desert, 28 to 52 Ice, 53 to 77 Dark and 78 to 102 Sun.
 */
using UnityEngine;
using System.Collections;

public class FinalCalculationScript : MonoBehaviour {
	
	BodyTriggerJS bodyTrigger;
	CoinScript coin;
	TimerScript timer;
	
	public GameObject mainPage;
	public GameObject pausePage;
	public GameObject nextButton1,nextButton2;
	public GameObject otherUI;
	public GameObject forPause;
	
	bool isChecked = true;
	
	public GameObject starF,starM,starR;
	
	// Use this for initialization
	void Start ()
	{
		// Resets the time scale, since a paused or tutorial-frozen earlier scene may have left it
		// at 0.
		Time.timeScale = 1;	
		
		// Runs before the lookups below because it needs only the scene index and the Next
		// buttons.
		CheckStars();
		
		bodyTrigger=GameObject.Find("body trigger").GetComponent<BodyTriggerJS>();
		coin=GameObject.Find("CoinLabel").GetComponent<CoinScript>();
		timer=GameObject.Find("TimerLabel").GetComponent<TimerScript>();
	}
	
	
	void CheckStars()
	{
		
		
		if(Application.loadedLevel >= 3 && Application.loadedLevel <= 27)
		{
			// Example: build index 5 reads DesertStars3, and fewer than two stars keeps both Next
			// buttons hidden.
			int level = Application.loadedLevel-2;
			if(PlayerPrefs.GetInt("DesertStars"+level) < 2)
			{
				nextButton1.SetActive(false);
				nextButton2.SetActive(false);
			}
			else
			{
				nextButton1.SetActive(true);
				nextButton2.SetActive(true);
			}
		}
		
		else if (Application.loadedLevel >= 28 && Application.loadedLevel <= 52)
		{
			int level = Application.loadedLevel-27;
			if(PlayerPrefs.GetInt("IceStars"+level) < 2)
			{
				nextButton1.SetActive(false);
				nextButton2.SetActive(false);
			}
			else
			{
				nextButton1.SetActive(true);	
				nextButton2.SetActive(true);
			}
		}
		
		
		else if (Application.loadedLevel >= 53 && Application.loadedLevel <= 77)
		{
			int level = Application.loadedLevel-52;
			if(PlayerPrefs.GetInt("DarkStars"+level) < 2)
			{
				nextButton1.SetActive(false);
				nextButton2.SetActive(false);
			}
			else
			{
				nextButton1.SetActive(true);
				nextButton2.SetActive(true);
			}
		}
		
		else if (Application.loadedLevel >= 78 && Application.loadedLevel <= 102)
		{
			int level = Application.loadedLevel-77;
			if(PlayerPrefs.GetInt("SunStars"+level) < 2)
			{
				nextButton1.SetActive(false);
				nextButton2.SetActive(false);
			}
			else
			{
				nextButton1.SetActive(true);
				nextButton2.SetActive(true);
			}
		}
		
		
	}
	// Update is called once per frame
	void Update ()
	{
		
		// isChecked makes the end sequence run only once, even though finish stays true.
		if((bodyTrigger) && (bodyTrigger.finish == true) && isChecked)
		{
			TimerScript.restartTime=0f;
			BodyTriggerJS.count=0;
			CoinTriggerScript.coinCount=0;
			otherUI.SetActive(false);
			CheckEverything();	
			CheckStars();	
			mainPage.SetActive(true);	
			isChecked = false;
		}
	}
	
	
	void CheckEverything()
	{
		// More than one star needs every coin collected; otherwise the run gets one star.
		if(CoinScript.displayCoin == coin.numberCoin)
		{
		
				CheckTimer(timer.seconds,timer.minutes);
		
		}
		
		else
		{
		CoinScript.displayCoin=0;
		
		SetPlayerPrefs(1);
		
		StartCoroutine(GotOneStar());
		}
	}
	
	/// <summary>
	/// Only raises a stored rating, so replaying for fewer stars keeps the best one; indexes
	/// outside 3 to 102 save nothing.
	/// </summary>
	void SetPlayerPrefs(int amount)
{
	if(Application.loadedLevel >= 3 && Application.loadedLevel <= 27)
			{
				int level = Application.loadedLevel-2;
				if(PlayerPrefs.GetInt("DesertStars"+level) < amount)
				{	
					PlayerPrefs.SetInt("DesertStars"+level,amount);
				}
			}
			
			else if (Application.loadedLevel >= 28 && Application.loadedLevel <= 52)
			{
				int level = Application.loadedLevel-27;
				if(PlayerPrefs.GetInt("IceStars"+level) < amount)
				{	
					PlayerPrefs.SetInt("IceStars"+level,amount);
				}
			}
			
			else if (Application.loadedLevel >= 53 && Application.loadedLevel <= 77)
			{
				int level = Application.loadedLevel-52;
				if(PlayerPrefs.GetInt("DarkStars"+level) < amount)
				{	
					PlayerPrefs.SetInt("DarkStars"+level,amount);
				}
			}
			
			else if (Application.loadedLevel >= 78 && Application.loadedLevel <= 102)
			{
				int level = Application.loadedLevel-77;
				if(PlayerPrefs.GetInt("SunStars"+level) < amount)
				{
					PlayerPrefs.SetInt("SunStars"+level,amount);
				}
			}

}
	
	/// <summary>
	/// Example: displayMinutes 0 against minutes 1 gives three stars. Equal minutes give three only
	/// if displaySeconds is at most seconds. More minutes give two.
	/// </summary>
	void CheckTimer(int seconds, int minutes)
	{
		if(timer.displayMinutes < minutes)
		{
			CoinScript.displayCoin=0;
			
			SetPlayerPrefs(3);
			StartCoroutine(GotThreeStar());
		}
		
		else if (timer.displayMinutes == minutes)
		{
			if(timer.displaySeconds <= seconds)
			{
				CoinScript.displayCoin=0;
				
				SetPlayerPrefs(3);
				StartCoroutine(GotThreeStar());
			}
			else
			{
				CoinScript.displayCoin=0;
				
				SetPlayerPrefs(2);
				StartCoroutine(GotTwoStar());
			}
		}
		
		else if (timer.displayMinutes > minutes)
		{
			CoinScript.displayCoin=0;
			
			SetPlayerPrefs(2);
			StartCoroutine(GotTwoStar());
		}
	}

	
	
	
	/// <summary>
	/// Each star appears 0.2 s after the previous one; WaitForSeconds uses scaled time, which Start
	/// set to 1.
	/// </summary>
	IEnumerator GotOneStar()
	{
		yield return new WaitForSeconds(0.2f);
		starF.SetActive(true);
	}
	
	
	IEnumerator GotTwoStar()
	{
		yield return new WaitForSeconds(0.2f);
		starF.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		starM.SetActive(true);
	}
	
	
	IEnumerator GotThreeStar()
	{
		yield return new WaitForSeconds(0.2f);
		starF.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		starM.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		starR.SetActive(true);
	}
	
	void GoFalse()
		{
			this.enabled=false;
		}
	
}
