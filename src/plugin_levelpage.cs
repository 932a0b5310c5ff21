/*
 * Only writes a log line when its scene starts and holds no state.
 */
using UnityEngine;

public class plugin_levelpage : MonoBehaviour {

	void Start ()
	{
		Debug.Log("log in adddd in level");
		
	}
}
