/*
 * On its first collision of any kind, frees the jointed pieces and gives them colliders, makes the
 * loose rigidbodies dynamic, blasts both outward from the bomb's starting position, flags the
 * motorcycle as crashed and destroys the bomb.
 */
using UnityEngine;

public class BombExplosionScript : MonoBehaviour {
	public Rigidbody[] rigidbodiesJoint;
	public Rigidbody[] rigidbodies;
	
	Vector3 explosionPos;
	float radius = 500f;
	float power = 600f;

	// Use this for initialization
	void Start ()
	{
		// Captured once at start, so the blast centre stays fixed.
		explosionPos= transform.position;
	}
	
	void OnCollisionEnter()
	{
		foreach(Rigidbody rb in rigidbodiesJoint)
		{
			rb.freezeRotation=false;
			rb.gameObject.AddComponent<SphereCollider>();
			rb.gameObject.GetComponent<Joint>().breakForce = 5;
			rb.gameObject.GetComponent<Joint>().connectedBody = null; 
			rb.AddExplosionForce (power , explosionPos , radius , 300);
		}

		foreach(Rigidbody rb in rigidbodies)
		{
			Debug.Log(rb.gameObject.name);
			rb.freezeRotation=false;
			rb.isKinematic = false;
			rb.AddExplosionForce (5000 , explosionPos , radius , 300);
		}

		if(!Motorcycle_ControllerJS.crash)
		{
			Motorcycle_ControllerJS.crash=true;
		}
		Destroy(this.gameObject);
	}
}
