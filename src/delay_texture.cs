/*
 * Shows its object at scene start and hides it 1.2 seconds later.
 */
using UnityEngine;

public class delay_texture : MonoBehaviour {

	void Start () {
	
		gameObject.SetActive(true);
		Invoke ("Delaytexture", 1.2f);
	}
	
	public void Delaytexture()
	{
		gameObject.SetActive(false);
	}
}
