/*
 * Toggles game sound when its object is clicked and shows a matching on/off texture. Update
 * raycasts from the main camera on each left-button release, and when the hit collider has this
 * object's collider name, it sends MouseUp. MouseUp flips the shared
 * Audio_Control.audio_control_btn flag and sets Audio_Control.volume to match.
 */
using UnityEngine;

public class Sound_btn : MonoBehaviour
{	   
	Ray ray;
	public Texture soundOn;
	public Texture soundOff;
	public static bool sound_controll;

	// Use this for initialization
	void Start ()
	{
		// A true value in the shared flag means sound is muted, so the off texture is shown from
		// the start.
		if(Audio_Control.audio_control_btn == true)
		{
			gameObject.renderer.material.mainTexture = soundOff;
		}
		else 
		{
			gameObject.renderer.material.mainTexture = soundOn;
		}		
	}

	public static bool aud_sta = true;

	void MouseUp()
	{
		Audio_Control.audio_control_btn = !Audio_Control.audio_control_btn;		
		if(Audio_Control.audio_control_btn == true)
		{			
			gameObject.renderer.material.mainTexture = soundOff;
			// Muting sets the volume to 0, and unmuting below restores it to 1.
			Audio_Control.volume=0f;
		}
		else if(Audio_Control.audio_control_btn == false)
		{					
			gameObject.renderer.material.mainTexture = soundOn;
			Audio_Control.volume=1f;
		}
	}
	void Update()
	{
		if (Input.GetMouseButtonUp(0)) { // Detect when Mouse Button 0 is released
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);		
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit, 1000)){
				// The match is by name rather than by reference, so any collider with the same
				// name also receives MouseUp.
				if(hit.collider.name == collider.name)
				{
					hit.collider.SendMessage("MouseUp",SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
	
}
