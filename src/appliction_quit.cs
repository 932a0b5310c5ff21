/*
 * Quits the application while Escape is held, first destroying the banner view held by
 * GoogleMobileAdsDemoScript.admob.
 */
using UnityEngine;

public class appliction_quit : MonoBehaviour
{

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKey ("escape")) 
		{
			// Exit the application
			GoogleMobileAdsDemoScript.admob.bannerView.Destroy();
			Application.Quit();
		}
	}
}
