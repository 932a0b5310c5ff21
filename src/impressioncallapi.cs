/*
 * Frame-based counterpart of the threaded report: Start sets a 60 s countdown and logs. Update
 * subtracts Time.deltaTime and calls ImpressionViewAPI(60) once timeLeft drops below zero.
 */
using UnityEngine;
using System;


public class impressioncallapi : MonoBehaviour {

	
	DateTime departure;  DateTime arrival;
	public bool isCalled;
	 private float timeLeft ;
	
	
	
	void Start ()
	{
	
		timeLeft = 60;
		Debug.Log("hey in impression 11111111111");
		departure = DateTime.Now;	
		GoogleMobileAdsDemoScript.admob.PrintLog("in side scene 1 start");

	}

	void Update ()
	{
		
		// Time.deltaTime follows Time.timeScale, so the countdown stops while the game is paused.
		timeLeft -= Time.deltaTime;
		if(timeLeft<0 && !isCalled)
			{
			Debug.Log("-----time1"+timeLeft);
			isCalled=true;
			GoogleMobileAdsDemoScript.admob.PrintLog("in side scene 1 > 20 seconnds");
			GoogleMobileAdsDemoScript.admob.ImpressionViewAPI(60);
			}
		}
		
}
