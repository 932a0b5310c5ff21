/*
 * Chooses a background track from the loaded scene index, starts it silently and fades it in
 * toward half volume. Scenes 3 to 27, 28 to 52, 53 to 77 and 78 to 102 each get their own clip
 * from Resources/Sounds, and every other index falls back to run. The chosen clip is also
 * published in the static Bgsound1.
 */
using UnityEngine;

public class addsound : MonoBehaviour
{
	public static GameObject maincamera;
	/// <summary>
	/// Music for the player to play
	/// </summary>
	public static AudioClip Bgsound1;
	private AudioSource audioS;
	/// <summary>
	/// This music
	/// </summary>
	private AudioClip backgroundClip;

	// Use this for initialization
	void Start ()
	{	
		// The ranges are inclusive, so scene 27 uses after and scene 28 uses ten.
		if(Application.loadedLevel >= 3 && Application.loadedLevel <= 27)
		{
			backgroundClip = Resources.Load("Sounds/after") as AudioClip;
		}
		
		else if(Application.loadedLevel >= 28 && Application.loadedLevel <= 52)
		{
			backgroundClip = Resources.Load("Sounds/ten") as AudioClip;
		}

		else if(Application.loadedLevel >= 53 && Application.loadedLevel <= 77)
		{
			backgroundClip = Resources.Load("Sounds/snap") as AudioClip;
		}

		else if(Application.loadedLevel >= 78 && Application.loadedLevel <= 102)
		{
			backgroundClip = Resources.Load("Sounds/lost") as AudioClip;
		}

		else 
		{
			backgroundClip = Resources.Load("Sounds/run") as AudioClip;

		}
		//Get the component of the AudioSorce on this object
		audioS = this.GetComponent<AudioSource>();
		// The sound is assigned music
		audioS.audio.clip = backgroundClip;
		// volume is set to 0 pure for using smoothing effects
		audioS.volume = 0f;
		// The music began to play
		audioS.audio.Play();

		Bgsound1 = backgroundClip;
						
		  
	}
	
	// Update is called once per frame
	void Update ()
	{ 		
		// Each frame closes 1% of the remaining gap to 0.5, so after n frames the volume is
		// 0.5·(1−0.99^n), about 0.32 after 100 frames; the fade speed therefore follows the frame
		// rate.
		audioS.volume = Mathf.Lerp(audioS.volume, 0.5f , 0.01f);
	}
}
