/*
 * Stand-in for Unity's engine (UnityEngine.dll), written from the game's calls to it: objects,
 * components, behaviours, transforms and messages. Not Unity's code; the player loop that drives
 * them is in Engine.cs.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// As in Unity, a destroyed object counts as null and converts to false.
		/// </summary>
		public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && !obj.destroyed; }
		public static bool operator ==(Object a, Object b) { return !a || !b ? !a && !b : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return id; }

		/// <summary>
		/// Destroys the object at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) { Engine.destroyQueue.Add(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			(ReferenceEquals(go, null) ? ((Component)target).gameObject : go).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (!transform.parentTransform || transform.parentTransform.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			// Only an object becoming active is acted on here. Calling SetActive(false) changes
			// the flag and sends nothing, whereas Unity sends OnDisable to the object's behaviours
			// when it goes inactive.
			if (!was && activeInHierarchy) Engine.Wake(this);
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public bool CompareTag(string tag) { return this.tag == tag; }

		/// <summary>
		/// The first active object of that name.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (!GetComponent(required.type)) AddComponent(required.type);
			Component c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy) Engine.Wake(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>
		/// This object's components of type T and its active children's, as Unity leaves inactive ones out.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found) where T : Component
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (Component c in t.gameObject.components) if (c is T) found.Add((T)c);
			foreach (Transform child in t.children) Collect(child, found);
		}

		/// <summary>
		/// Calls the method, public or private, on every MonoBehaviour of this active object.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in components.ToArray()) received |= c is MonoBehaviour && Engine.Call(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
		public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, null, options); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awake, started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				// Only a change from off to on sends a message here. Setting enabled to false
				// sends nothing, whereas Unity calls OnDisable when an active behaviour is
				// switched off.
				if (value && !was && awake && gameObject.activeInHierarchy) Engine.Call(this, "OnEnable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Calls the method by name after that many seconds of scaled time.
		/// </summary>
		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Pending(this, methodName, Engine.clock + time)); }

		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(p => p.owner == this && p.method == methodName); }

		/// <summary>
		/// Runs the routine to its first yield now and resumes it in later frames.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			Engine.Resume(c);
			if (!c.done) Engine.coroutines.Add(c);
			return c;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Setting the parent keeps the world position and rotation, as Unity does.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parentTransform ? parentTransform.localToWorldMatrix.MultiplyPoint(localPosition) : localPosition; }
			set { localPosition = parentTransform ? parentTransform.worldToLocalMatrix.MultiplyPoint(value) : value; }
		}

		public Quaternion rotation
		{
			get { return parentTransform ? parentTransform.rotation * localRotation : localRotation; }
			set { localRotation = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		/// <summary>
		/// Turns the transform by Euler angles in degrees about its own axes.
		/// </summary>
		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 m = Matrix4x4.TRS(localPosition, localRotation, localScale);
				return parentTransform ? parentTransform.localToWorldMatrix * m : m;
			}
		}

		public Matrix4x4 worldToLocalMatrix
		{
			get
			{
				Vector3 s = localScale;
				Quaternion back = Quaternion.Inverse(localRotation);
				Matrix4x4 m = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1 / s.x, 1 / s.y, 1 / s.z))
					* Matrix4x4.TRS(back * -localPosition, back, Vector3.one);
				return parentTransform ? m * parentTransform.worldToLocalMatrix : m;
			}
		}

		/// <summary>
		/// A direct child by name, inactive ones included.
		/// </summary>
		public Transform FindChild(string name)
		{
			// Only a direct child whose name matches exactly is found in this stub. A name
			// containing slashes finds nothing here, unlike Unity, which follows such a path down
			// through the hierarchy.
			foreach (Transform child in children) if (child.name == name) return child;
			return null;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) {}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
