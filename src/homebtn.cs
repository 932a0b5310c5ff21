/*
 * Implements a home button. Pressing it plays the click clip through the main camera's
 * AudioSource, shows image2 and loads scene count, and releasing it restores image1. On top of
 * Unity's own mouse events, Update raycasts on each left-button release and sends OnMouseUp to a
 * collider whose name matches this one's.
 */
using UnityEngine;

public class homebtn : MonoBehaviour
{	   
	Ray ray;
	public int count;
	public Texture image1;
	public Texture image2;
	public AudioClip button_click_1;
	public GameObject maincamera;
	public GameObject playsound;


	// Use this for initialization
	void Start ()
	{				
	}
	
	void OnMouseDown()
	{	
		maincamera.GetComponent<AudioSource>().audio.clip = button_click_1; 
		maincamera.GetComponent<AudioSource>().audio.Play();
		gameObject.renderer.material.mainTexture = image2;	
		Application.LoadLevel (count);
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
				// Because the match is by name, a release over any collider with the same name
				// also restores its texture.
				if(hit.collider.name == collider.name)
				{
					hit.collider.SendMessage("OnMouseUp",SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
	
}
