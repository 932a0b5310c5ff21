/*
 * The sound setting that the sound buttons share across scenes. audio_control_btn is true while
 * the sound is off; volume is the listener's volume, so setting it turns every sound down or up.
 */
using UnityEngine;

public class Audio_Control : MonoBehaviour {

	public static bool audio_control_btn;

	public static float volume
	{
		get { return AudioListener.volume; }
		set { AudioListener.volume = value; }
	}
}
