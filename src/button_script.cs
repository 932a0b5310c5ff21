/*
 * Implements a clickable button that plays a click through the main camera's AudioSource, swaps
 * its texture and loads the scene numbered count. Update raycasts on each left-button release and
 * sends MouseUp to this button when the ray hits it.
 */
using UnityEngine;

public class button_script : MonoBehaviour
{	   
	Ray ray;
	public Texture image1;
	public Texture image2;
	public GameObject maincamera;
	public GameObject playsound; 
	public int count;
	public AudioClip button_click_1;

	/// <summary>
	/// The flag is static, so its state is shared by every button_script and is kept across scene
	/// loads.
	/// </summary>
	public static bool toogle  = true;

	// Use this for initialization
	void Start ()
	{	
		
	}
	
	void MouseUp()
	{			
		maincamera.GetComponent<AudioSource>().audio.clip = button_click_1; 
		maincamera.GetComponent<AudioSource>().audio.Play();
		
		toogle = !toogle;		
		if(toogle == false)
		{			
			gameObject.renderer.material.mainTexture = image1;
		}
		else if(toogle == true)
		{			
			gameObject.renderer.material.mainTexture = image2;
		}	
		Application.LoadLevel(count);
	}
	void Update()
	{
		if (Input.GetMouseButtonUp(0)) { // Detect when Mouse Button 0 is released
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);		
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit, 1000) && hit.collider == collider){
				hit.collider.SendMessage("MouseUp",SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
}
