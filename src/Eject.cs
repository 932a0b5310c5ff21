/*
 * At start, turns on gravity for the required Rigidbody and applies the force and torque once; in
 * the editor, a red line shows the force's direction.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class Eject : MonoBehaviour
{
    public Vector3 force;
    public Vector3 torque;

    // Use this for initialization
    void Start ()
	{
        rigidbody.useGravity = true;
        rigidbody.AddForce(force);
        rigidbody.AddTorque(torque);
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(transform.position, transform.position + force.normalized);
    }
}
