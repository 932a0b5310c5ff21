/*
 * Camera lift buttons. Update raycasts from Camera.main on each left press and release and sends
 * MouseDown or MouseUp to this object's collider when the ray hits it. MouseDown shows image2,
 * sets moveCamara.controlcam false, and steps maincam 0.5 up or down depending on whether this
 * object is named "upbutton" or "downbutton".
 */
using UnityEngine;

public class updowncamara : MonoBehaviour {
	
	public GameObject maincam;
	public Texture image1,image2;
	
	private Ray ray;
	public static updowncamara UpDownCam;
	
	void Start () {
		
	}
	void MouseDown() {		
			gameObject.renderer.material.mainTexture = image2;
			moveCamara.controlcam=false;
		if(gameObject.name=="upbutton"){
			// The check runs before the step, so y can reach 47.5: at y 47 one more press gives
			// 47.5, and after that no further upward steps happen.
			if (maincam.transform.position .y <= 47)
			                      {
			
			                              maincam.transform.position += new Vector3(0,0.5f,0);
			                      }
										
		
		}
		if(gameObject.name=="downbutton"){
			// Likewise the floor is -2.5: from y -2 one press gives -2.5.
			if(maincam.transform.position .y >= -2)
			                 {
			
			                         maincam .transform.position -= new Vector3(0,0.5f,0);
			                 }
		
		}
	}
	 
	void MouseUp ()
	{
		gameObject.renderer.material.mainTexture = image1;
		
	}
	void Update()
	{
		
		if(Input.GetMouseButtonUp(0)) 
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 1000) && hit.collider==collider)
			{
				
				hit.collider .SendMessage("MouseUp",SendMessageOptions.DontRequireReceiver);
			}
		}
		if(Input.GetMouseButtonDown(0)) 
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 1000) && hit.collider==collider)
			{
				
				hit.collider .SendMessage("MouseDown",SendMessageOptions.DontRequireReceiver);
			}
		}
					
	}
}
