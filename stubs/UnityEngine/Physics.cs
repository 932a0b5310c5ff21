/*
 * Stand-in for Unity's engine (UnityEngine.dll): sphere physics. Every collider is a sphere of its
 * radius about its transform's position; bodies move by their velocity, and colliders that begin
 * to overlap get OnTriggerEnter or OnCollisionEnter. Not Unity's code.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;

		/// <summary>
		/// The collider's own body or a parent's.
		/// </summary>
		public new Rigidbody rigidbody
		{
			get
			{
				for (Transform t = transform; t; t = t.parent)
				{
					Rigidbody body = t.GetComponent<Rigidbody>();
					if (body) return body;
				}
				return null;
			}
		}
	}

	public class SphereCollider : Collider {}

	public enum RigidbodyConstraints { None = 0 }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1;
		public bool isKinematic, useGravity = true, freezeRotation;
		public RigidbodyConstraints constraints;
		internal Vector3 force, torque;

		/// <summary>
		/// Forces and torques add up and act over the next physics step.
		/// </summary>
		public void AddForce(Vector3 force) { this.force += force; }
		public void AddTorque(Vector3 torque) { this.torque += torque; }

		/// <summary>
		/// A force away from the point, falling to nothing at the radius; the upwards modifier lowers
		/// the point it pushes from, so that the blast lifts.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float distance = (transform.position - explosionPosition).magnitude;
			Vector3 away = transform.position - explosionPosition + new Vector3(0, upwardsModifier, 0);
			if (distance < explosionRadius) AddForce(away.normalized * explosionForce * (1 - distance / explosionRadius));
		}
	}

	public class Joint : Component
	{
		public float breakForce = float.PositiveInfinity;
		public Rigidbody connectedBody;
	}

	public static class Physics
	{
		static HashSet<long> touching = new HashSet<long>();

		static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components) if (c is Collider && ((Collider)c).enabled) all.Add((Collider)c);
			return all;
		}

		static bool Overlap(Collider a, Vector3 centre, float radius) { return (a.transform.position - centre).magnitude <= a.radius + radius; }

		/// <summary>
		/// Moves the bodies, then sends the messages for each pair of colliders that has just begun
		/// to overlap, colliders of one body aside.
		/// </summary>
		internal static void Step(float dt)
		{
			foreach (GameObject go in Engine.objects.ToArray())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (!body || !go.activeInHierarchy) continue;
				if (!body.isKinematic)
				{
					body.velocity += (body.force / body.mass + (body.useGravity ? new Vector3(0, -9.81f, 0) : Vector3.zero)) * dt;
					body.angularVelocity += body.torque / body.mass * dt;
					go.transform.position += body.velocity * dt;
					Vector3 turn = body.angularVelocity * (float)(dt * 180 / Math.PI);
					if (!body.freezeRotation) go.transform.rotation = Quaternion.Euler(turn.x, turn.y, turn.z) * go.transform.rotation;
				}
				body.force = body.torque = Vector3.zero;
			}
			List<Collider> all = Colliders();
			HashSet<long> now = new HashSet<long>();
			List<Collider[]> began = new List<Collider[]>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					Rigidbody body = a.rigidbody;
					if ((body && body == b.rigidbody) || !Overlap(a, b.transform.position, b.radius)) continue;
					long key = ((long)Math.Min(a.id, b.id) << 32) | (uint)Math.Max(a.id, b.id);
					now.Add(key);
					if (!touching.Contains(key)) began.Add(new Collider[] { a, b });
				}
			touching = now;
			foreach (Collider[] pair in began)
			{
				string message = pair[0].isTrigger || pair[1].isTrigger ? "OnTriggerEnter" : "OnCollisionEnter";
				if (pair[0]) pair[0].gameObject.SendMessage(message, pair[1], SendMessageOptions.DontRequireReceiver);
				if (pair[1]) pair[1].gameObject.SendMessage(message, pair[0], SendMessageOptions.DontRequireReceiver);
			}
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Colliders().FindAll(c => Overlap(c, position, radius)).ToArray();
		}

		/// <summary>
		/// The nearest sphere the ray passes through within the distance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (Collider c in Colliders())
			{
				Vector3 offset = ray.origin - c.transform.position;
				float b = Vector3.Dot(offset, ray.direction), disc = b * b - Vector3.Dot(offset, offset) + c.radius * c.radius;
				float t = disc < 0 ? -1 : -b - (float)Math.Sqrt(disc);
				if (t < 0 || t > distance || (hitInfo.collider && t >= hitInfo.distance)) continue;
				hitInfo.collider = c;
				hitInfo.distance = t;
			}
			return hitInfo.collider;
		}
	}
}
