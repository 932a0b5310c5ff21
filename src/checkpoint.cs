/*
 * Holds inspector references to two checkpoint objects along with two static flags, check1 and
 * check2, that are shared across the game; the component runs no logic of its own.
 */
using UnityEngine;

public class checkpoint : MonoBehaviour
{
	/// <summary>
	/// The checkpoint for package delivery
	/// </summary>
	public GameObject checkpoint1;
	/// <summary>
	/// The checkpoint for the package delivery to the origin destination
	/// </summary>
	public GameObject checkpoint2;
	public static bool check1;
	public static bool check2;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
