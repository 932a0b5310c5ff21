/*
 * Keeps one music object alive across scenes and, every frame, mutes or unmutes its music and the
 * main camera's audio from the sound setting.
 */
using UnityEngine;

[System.Serializable]
public class SoundConstants{

	public const string soundOn = "on";
	public const string soundOff = "off";
}

public class SoundManager : MonoBehaviour {
	public static SoundManager instance = null;
	public AudioSource musicSource;
	public AudioClip StartSound;
	void Awake()
	{
		// Runs before the duplicate check, so on scene indices 0 to 2 even a copy about to be
		// destroyed sets and plays the start clip.
		if(Application.loadedLevel==0 || Application.loadedLevel==1 || Application.loadedLevel==2)
		{
			GetComponent<AudioSource>().audio.clip = StartSound;
			GetComponent<AudioSource>().Play();
		}
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy (gameObject);
		}
	
		DontDestroyOnLoad (gameObject);
	}
	void Update()
	{
		// A stored SoundOFF key counts whatever its value; otherwise both sources are unmuted
		// every frame.
		if(PlayerPrefs.HasKey("SoundOFF") && Audio_Control.audio_control_btn==true)
		{
			Camera.main.GetComponent<AudioSource>().mute=true;
			musicSource.mute=true;
			
		}
		else
		{
		   	musicSource.mute=false;
		   	
		   	Camera.main.GetComponent<AudioSource>().mute=false;
		}
	}
}
