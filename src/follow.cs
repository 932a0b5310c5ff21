/*
 * Each frame, moves the agent object onto the target chosen by array_count. On Start, it publishes
 * itself in Follow1 and turns on moveCamara's height tracking.
 */
using UnityEngine;

public class follow : MonoBehaviour
{
	public GameObject[] target;
	/// <summary>
	/// The start level to play levels
	/// </summary>
	public int startLevel;
	/// <summary>
	/// The agent is a walker.
	/// </summary>
	public GameObject agent;
	/// <summary>
	/// The array count to store array counts
	/// </summary>
	public int array_count;
	public static follow Follow1;
	private Vector3 mycampos;

	public static bool posbool;
	void Awake()
	{		
		// Since posbool is set here, it is reset to true each time a scene containing this
		// component wakes.
		posbool = true;
	}

	// Use this for initialization
	void Start ()
	{
		Follow1 = this;
		moveCamara.controlcam = true;
	}
	
	// Update is called once per frame
	void Update ()
	{	agent.transform.position = target[array_count].transform.position;
	}
}
