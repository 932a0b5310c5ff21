/*
 * Declares abc, whose Abc method only logs Clicked; Start and Update are empty.
 */
using UnityEngine;

public class abc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Abc()
	{
		Debug.Log ("Clicked");
	}
}
