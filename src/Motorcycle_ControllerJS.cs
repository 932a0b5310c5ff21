/*
 * Drives the bike's rigidbody from the flags that EventListenerScript's buttons set: accelerate
 * pushes along the bike's right axis, brake slows it, leftORright leans it with a torque about z
 * (left positive, right negative), and a rocket pad gives one strong push forward. Nothing moves
 * once crash is set; Start clears it for the new bike.
 */
using UnityEngine;

public class Motorcycle_ControllerJS : MonoBehaviour {

	public bool accelerate, brake, left, right, leftORright, rocketTouched;
	public static bool crash;
	public static int checkcount;

	public float accelerateForce = 10f;
	public float brakeForce = 2f;
	public float leanTorque = 5f;
	public float rocketForce = 500f;

	void Start ()
	{
		crash = false;
	}

	void FixedUpdate ()
	{
		if (crash)
		{
			return;
		}
		if (accelerate)
		{
			rigidbody.AddForce(transform.right * accelerateForce);
		}
		// The braking force grows with the speed, so the bike slows without rolling back.
		if (brake)
		{
			rigidbody.AddForce(-rigidbody.velocity * brakeForce);
		}
		if (leftORright)
		{
			if (left)
			{
				rigidbody.AddTorque(new Vector3(0, 0, leanTorque));
			}
			else if (right)
			{
				rigidbody.AddTorque(new Vector3(0, 0, -leanTorque));
			}
		}
		if (rocketTouched)
		{
			rigidbody.AddForce(transform.right * rocketForce);
			rocketTouched = false;
		}
	}
}
