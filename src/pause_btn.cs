/*
 * Pause toggle driven by its own raycast. A left press over a collider whose name matches this
 * object's collider sends OnMouseDown1 to it. That plays the click sound, flips toogle, and pauses
 * or resumes the whole game through Time.timeScale while swapping the button texture.
 */
using UnityEngine;

public class pause_btn : MonoBehaviour
{
	public Ray ray;
	public Texture image1,image2;
	public bool toogle;
	public GameObject maincemera,playsound;
	public AudioClip btnsound;
	
	public static GameObject bikeplayer;
	public static Vector3 position;
	
	
	public Camera cam;

	void Start () {

	}

 	void OnMouseDown1() 
	{
		
		Debug.Log("pausebtn");
		maincemera.GetComponent<AudioSource>().audio.clip= btnsound;
		maincemera.GetComponent<AudioSource>().audio.Play();
		toogle=!toogle;
		// toogle false means paused: timeScale 0 freezes scaled time and physics and image2 shows,
		// while true restores timeScale 1 and image1.
		if (!toogle)
		{
			Time.timeScale = 0;
			gameObject.renderer.material.mainTexture = image2;
		}
		else{
		Time.timeScale=1;
		gameObject.renderer.material.mainTexture = image1;
		}
		
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0)) 
		{
			
			ray = cam.camera.ScreenPointToRay(Input.mousePosition); 
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 1000))
			{
				if(hit.collider.name==collider.name)
					hit.collider.SendMessage("OnMouseDown1",SendMessageOptions.DontRequireReceiver); 
				
			}
		}
	}
}
