/*
 * Empty behaviour: its Start, Update and DeActive methods do nothing.
 */
using UnityEngine;

public class LoadingDisappearScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void DeActive()
	{
	}
}
