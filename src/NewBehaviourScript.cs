/*
 * Empty behaviour whose Start and Update callbacks do nothing at all.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
