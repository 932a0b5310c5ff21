/*
 * On any collision, pushes every nearby rigidbody tagged pip away from this object and also pushes
 * this object's own rigidbody.
 */
using UnityEngine;

public class explosion : MonoBehaviour
{
	/// <summary>
	/// radius of explosion for particular area
	/// </summary>
	public float radius;
	/// <summary>
	/// physics explosion force
	/// </summary>
	public float power;

	// Use this for initialization
	void Start ()
	{
	}
	
	void OnCollisionEnter ()
	{ 		
		Vector3 explosionPosition = transform.position;		
		Collider[] colliders = Physics.OverlapSphere(explosionPosition, radius);
		foreach (Collider hit in colliders) 
		{
			// The rigidbody converts to false where the collider has none. This object's own push
			// is applied once for each matching collider, so its total force grows with the number
			// of hits.
			if(hit.collider.tag=="pip" && hit.collider.rigidbody)
			{
				hit.collider.rigidbody.AddExplosionForce(power, explosionPosition, radius, 3.0f);
				rigidbody.AddExplosionForce(power, explosionPosition, radius, 2.0f);		
			}
		}
	}
}
