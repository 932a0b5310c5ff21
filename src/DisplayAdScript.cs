/*
 * A component whose Start is empty, so attaching it has no effect.
 */
using UnityEngine;
using Prime31;


public class DisplayAdScript : MonoBehaviour 
{
	

	void Start () 
	{
		
	}

}
