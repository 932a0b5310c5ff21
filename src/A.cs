/*
 * Moves the object along its own forward axis while W (forward) or S (back) is held, at speed
 * units per second.
 */
using UnityEngine;

public class A : MonoBehaviour
{
	public float speed;
	// Use this for initialization
	void Start () 
	{
	}
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKey(KeyCode.W))
		{
			transform.position += transform.forward * Time.deltaTime * speed;
		}
		
		if(Input.GetKey(KeyCode.S))
		{
			transform.position -= transform.forward * Time.deltaTime * speed;
		}
	}
}
