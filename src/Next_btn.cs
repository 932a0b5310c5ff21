/*
 * Implements a next-level button that works like the home button: pressing plays the click clip
 * through the main camera's AudioSource, shows image2 and loads scene count, and releasing
 * restores image1. Update also raycasts on each left-button release and sends OnMouseUp to a
 * collider whose name matches this one's.
 */
using UnityEngine;

public class next_btn : MonoBehaviour
{	   
	Ray ray;
	public int count;
	public Texture image1;
	public Texture image2;
	public AudioClip button_click_1;
	public GameObject maincamera;
	public GameObject playsound;
	public GameObject Motorcycle_Controller;

	
	// Use this for initialization
	void Start ()
	{		
	}
	
	void OnMouseDown()
	{	
		maincamera.GetComponent<AudioSource>().audio.clip = button_click_1; 
		maincamera.GetComponent<AudioSource>().audio.Play();
		gameObject.renderer.material.mainTexture = image2;		
		// count is the build index of the scene to load and is set in the inspector.
		Application.LoadLevel(count);
	}
	void OnMouseUp()
	{ 
		gameObject.renderer.material.mainTexture = image1;
        
	}
	void Update()
	{
		if (Input.GetMouseButtonUp(0)) { // Detect when Mouse Button 0 is released
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);		
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit, 1000)){
				// A release over any collider sharing this object's name restores its texture, in
				// addition to Unity's own OnMouseUp.
				if(hit.collider.name == collider.name)
				{
					hit.collider.SendMessage("OnMouseUp",SendMessageOptions.DontRequireReceiver);					
				}
			}
		}
	}
	
}
