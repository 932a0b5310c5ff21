/*
 * Camera controller that records its target's position and its own backward direction on each
 * physics step. While the static controlcam is set, it copies only the target's height onto the
 * camera.
 */
using UnityEngine;

public class moveCamara : MonoBehaviour
{
	/// <summary>
	/// target for moving camera
	/// </summary>
	public GameObject target;
	public Vector3 position;
	public Vector3 direction;
	public static moveCamara move;
	/// <summary>
	/// distance between target and camera
	/// </summary>
	private float distance = 30.0f;
	public static bool controlcam=false;

	// Use this for initialization
	void Start ()
	{
		move = this;
	}
	
	// Update is called once per frame
	void FixedUpdate()
	{
		position = target.transform.position;					
		direction = this.transform.rotation * - Vector3.forward;
		if(controlcam)
		{
			// The x and z coordinates stay where they are; for example, a camera at (4,1,-30) with
			// its target at height 7 moves to (4,7,-30).
			transform.position = new Vector3(transform.position.x, target.transform.position.y, transform.position.z);
		}
	}
}
