/*
 * Stand-in for Unity's engine (UnityEngine.dll): audio, cameras, textures, materials, meshes and
 * the immediate-mode GUI. Nothing is drawn or heard; the state is kept for the host to show. Not
 * Unity's code.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object {}

	public enum AudioRolloffMode { Logarithmic, Linear }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool mute, playOnAwake = true;
		public AudioRolloffMode rolloffMode;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = clip; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					Camera c = go.GetComponent<Camera>();
					if (c && c.enabled && go.activeInHierarchy && go.CompareTag("MainCamera")) return c;
				}
				return null;
			}
		}

		/// <summary>
		/// Screen and world share x and y here: a ray from the point at the camera's depth along +z.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward); }
	}

	public class Texture : Object {}

	public class Texture2D : Texture {}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material[] materials = new Material[0];

		public Material[] sharedMaterials { get { return materials; } }
		public Material sharedMaterial { get { return materials.Length > 0 ? materials[0] : null; } }

		/// <summary>
		/// The first material, a new one where there is none.
		/// </summary>
		public Material material
		{
			get
			{
				if (!sharedMaterial) material = new Material();
				return sharedMaterial;
			}
			set { materials = new Material[] { value }; }
		}
	}

	public class MeshRenderer : Renderer {}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];

		/// <summary>
		/// This mesh becomes every instance's vertices, each moved by its matrix, one after another.
		/// </summary>
		public void CombineMeshes(CombineInstance[] combine)
		{
			List<Vector3> v = new List<Vector3>();
			List<int> t = new List<int>();
			foreach (CombineInstance ci in combine)
			{
				foreach (int i in ci.mesh.triangles) t.Add(v.Count + i);
				foreach (Vector3 p in ci.mesh.vertices) v.Add(ci.transform.MultiplyPoint(p));
			}
			vertices = v.ToArray();
			triangles = t.ToArray();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		Mesh instance;

		/// <summary>
		/// The filter's own copy of its mesh, made at first use.
		/// </summary>
		public Mesh mesh
		{
			get
			{
				if (instance) return instance;
				instance = new Mesh();
				instance.name = sharedMesh ? sharedMesh.name + " Instance" : "Mesh";
				if (sharedMesh)
				{
					instance.vertices = (Vector3[])sharedMesh.vertices.Clone();
					instance.triangles = (int[])sharedMesh.triangles.Clone();
				}
				return sharedMesh = instance;
			}
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		/// <summary>
		/// True in the frame in which button 0 goes down inside the rectangle scaled by matrix.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			Vector3 b = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			Vector3 p = Input.mouse;
			return Input.down && p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y;
		}

		/// <summary>
		/// Recorded for the frame, for the host to show.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { Engine.draws.Add("DrawTexture " + (image ? image.name : "none") + " " + position); }
	}

	/// <summary>
	/// Draws nothing: there is no editor view here.
	/// </summary>
	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) {}
	}

	public enum TextAnchor { LowerRight = 8 }
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
