/*
 * Sits on the rider's trigger. Crossing the Finish line, while the bike has not crashed, sets
 * finish once and counts the run towards the interstitial that HomeControlScript shows at three.
 * A crash costs a life, kept in SaveLifeLine; with none left, after a crash or at the level's
 * start, the lives popup opens and its ADTIMER counts down to three new lives. count is reset by
 * the scripts that end or restart a run.
 */
using UnityEngine;

public class BodyTriggerJS : MonoBehaviour {

	public bool finish;
	public int lifeCount;
	public static int count;
	public static int adcount;
	public GameObject livesPage;

	bool crashed;

	void Start ()
	{
		lifeCount = PlayerPrefs.GetInt("SaveLifeLine", 3);
		if (lifeCount <= 0)
		{
			livesPage.SetActive(true);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Finish" && !finish && !Motorcycle_ControllerJS.crash)
		{
			finish = true;
			adcount++;
		}
	}

	void Update ()
	{
		// Motorcycle_ControllerJS.crash is set by the bombs; a life goes as it turns true.
		if (Motorcycle_ControllerJS.crash && !crashed)
		{
			lifeCount--;
			PlayerPrefs.SetInt("SaveLifeLine", lifeCount);
			if (lifeCount <= 0)
			{
				livesPage.SetActive(true);
			}
		}
		crashed = Motorcycle_ControllerJS.crash;
	}
}
