/*
 * Theme picker and home button handlers. Each page method sets exactly one of the four static
 * theme flags, which survive the scene change, and then loads scene 2. The desert and home
 * handlers first destroy the shared AdMob banner and wait 1.2 s or 1 s through Invoke before
 * loading.
 */
using UnityEngine;

public class Theme_Selected : MonoBehaviour {

	public static bool Is_Desert,Is_Ice,Is_Forest,Is_City;
	
	public GameObject Homebtn;
	
	void Start () {
	
	}
	
	public void DesertPage()
	{
		Is_Desert = true;
		Is_Ice = false;
		Is_Forest = false;
		Is_City = false;
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy();
		Debug.Log("in theam page-----destroy");
		// Invoke finds the method by its string name, so renaming theamloader or fun stops the
		// scene load without any compile error.
		Invoke ("theamloader", 1.2f);
		
	}
	public void theamloader()
	{
		Application.LoadLevel(2);
	}
	public void IcePage()
	{
		Is_Desert = false;
		Is_Ice = true;
		Is_Forest = false;
		Is_City = false;
		Application.LoadLevel(2);
	}
	public void ForestPage()
	{
		Is_Desert = false;
		Is_Ice = false;
		Is_Forest = true;
		Is_City = false;
		Application.LoadLevel(2);
	}
	public void CityPage()
	{
		Is_Desert = false;
		Is_Ice = false;
		Is_Forest = false;
		Is_City = true;
		Application.LoadLevel(2);
	}
	
	public void HomePage(){
		Homebtn.GetComponent<UISprite>().spriteName="Home_down";
		
	}
	public void HomeReleased(){
		Debug.Log("hey in destroy *------------------level");
		GoogleMobileAdsDemoScript.admob.bannerView.Destroy();
		Homebtn.GetComponent<UISprite>().spriteName="Home_up";
		Invoke ("fun", 1f);
		
	}
	public void fun()
	{
		Application.LoadLevel(0);
	}
	
}
