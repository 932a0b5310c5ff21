/*
 * Flags the named motorcycle's controller as rocket-touched whenever any collider enters this
 * trigger.
 */
using UnityEngine;

public class RocketScript : MonoBehaviour 
{
	private Motorcycle_ControllerJS motor;
	
    void Start ()
    {
		motor = GameObject.Find("2D motorcycle_new1").GetComponent<Motorcycle_ControllerJS>();
	}

    void OnTriggerEnter(Collider collider)
    {
		motor.rocketTouched = true;	
	}

}
