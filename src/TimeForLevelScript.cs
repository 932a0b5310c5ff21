/*
 * Shows the level's time limit from TimerScript, for example Complete Before 0 : 50.
 */
using UnityEngine;

public class TimeForLevelScript : MonoBehaviour {

	public TimerScript timer;

	// Use this for initialization
	void Start () {

		// TimerScript.Start must run first, or minutes and seconds still read 0.
		this.GetComponent<UILabel>().text = "Complete Before " + timer.minutes +" : "+timer.seconds;
	}
}
