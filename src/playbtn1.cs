/*
 * Level-loading button: a press plays the click sound on maincamera's AudioSource, shows image2
 * and loads the scene whose build index is count. On every mouse release, Update also raycasts
 * from Camera.main and sends OnMouseUp to whatever collider was hit, with no name check.
 */
using UnityEngine;

public class playbtn1 : MonoBehaviour {

	private Ray ray;
	public int count;
	public Texture image1,image2;
public AudioClip button_click_1;
public GameObject maincamera,playsound;
	void Start () {
		
	}
	 
	void OnMouseDown ()
	{
		maincamera.GetComponent<AudioSource>().audio.clip= button_click_1;
		maincamera.GetComponent<AudioSource>().audio.Play();
		gameObject.renderer.material.mainTexture = image2;
		// count is a build index, so with count 2 this loads the third scene in the build list.
		Application.LoadLevel(count);
				
	}

	void OnMouseUp()
	{
		maincamera.GetComponent<AudioSource>().mute = false;
		maincamera.GetComponent<AudioSource>().mute = false;
		gameObject.renderer.material.mainTexture = image1;
	}
	
	void Update()
	{
		if(Input.GetMouseButtonUp(0)) 
		{
		
			ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 1000))
			{
				hit.collider.SendMessage("OnMouseUp",SendMessageOptions.DontRequireReceiver);
				
			}
		}
	}
}
