/*
 * Retry button: a press plays the click sound and shows image2, and the release restores image1
 * and loads scene index count. Update forwards a mouse release to the hit collider only when its
 * name equals this object's collider name.
 */
using UnityEngine;

public class retry_btn : MonoBehaviour {
	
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
	}

	void OnMouseUp()
	{
		gameObject.renderer.material.mainTexture = image1;
		// The scene loads here on release, whereas playbtn1 loads on press.
		Application.LoadLevel(count);
		
	}
	 
	void Update()
	{
		if(Input.GetMouseButtonUp(0)) 
		{
		
			ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 1000))
			{
				if(hit.collider.name==collider.name)
				hit.collider.SendMessage("OnMouseUp",SendMessageOptions.DontRequireReceiver);
				
			}
		}
	}
}
