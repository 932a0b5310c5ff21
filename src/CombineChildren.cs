/*
 * Merges the meshes under an object into one mesh per material when the scene starts, and keeps a
 * scene-wide reference to a set of lock marker objects. CombineChildren.Start works in three
 * passes: it collects every distinct material name from the child renderers, files each
 * single-material child mesh under its material's name with a transform relative to this object,
 * and then builds one new child per material that holds the combined mesh. Lock_store only exposes
 * its inspector-assigned locks through a static field that Awake sets, so other scripts can reach
 * them once Awake has run.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildren : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// This is the inverse of this object's world matrix. Multiplying it by each child's
		// local-to-world matrix gives that child's pose in this object's space, so the combined
		// meshes, parented here at identity, land where the originals were.
		Matrix4x4 myTransform = transform.worldToLocalMatrix;
		// Both maps are keyed by material name, so two different materials that share a name
		// collapse into one entry, and the first one seen becomes the combined renderer's
		// material.
		Dictionary<string, List<CombineInstance>> materialToMesh = new Dictionary<string, List<CombineInstance>>();
		Dictionary<string, Material> materials = new Dictionary<string, Material>();
		MeshRenderer[] meshes = GetComponentsInChildren<MeshRenderer>();
		foreach (MeshRenderer mesh in meshes) {
			foreach(Material mat in mesh.sharedMaterials)
			{
				// Null material slots are skipped, and the ContainsKey check keeps the two maps in
				// step and stops Add from throwing on a repeated name.
				if (mat != null && !materialToMesh.ContainsKey(mat.name))
				{
					materialToMesh.Add(mat.name, new List<CombineInstance>());
					materials.Add(mat.name, mat);
				}
			}
		}

		// GetComponentsInChildren also returns components on this object itself, so its own mesh
		// is merged along with the children's.
		MeshFilter[] filters = GetComponentsInChildren<MeshFilter>();
		foreach (MeshFilter filter in filters)
		{
			if (filter.sharedMesh == null) continue;
			
			Renderer curRenderer = filter.GetComponent<Renderer>();
			if ( curRenderer.sharedMaterial == null ) continue;
			// Renderers with several material slots are left as they are and keep their own
			// renderer, because their mesh is not added to any list.
			if (curRenderer.sharedMaterials.Length > 1) continue; // Skip submesh
			
			CombineInstance ci = new CombineInstance();
			ci.mesh = filter.sharedMesh;
			// For example, a child at world position (5,0,0) under this object at (2,0,0), with no
			// rotation or scale, has its vertices placed at an offset of (3,0,0) in this object's
			// space.
			ci.transform = myTransform*filter.transform.localToWorldMatrix;
			
			List<CombineInstance> combines = materialToMesh[curRenderer.sharedMaterial.name];
			combines.Add(ci);
			
			// Only the renderer is removed, so the child's MeshFilter and any colliders stay in
			// place while the combined mesh draws in its stead.
			Destroy(curRenderer);
		}
		
		// A material seen only on multi-material renderers still gets a combined object, but its
		// list is empty, so that object has no geometry.
		foreach (Material material in materials.Values) {
			GameObject go = new GameObject("Combined mesh");
			go.transform.parent = transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			MeshFilter f = (MeshFilter)go.AddComponent(typeof(MeshFilter));
			// Reading f.mesh gives this new filter its own mesh instance, and every instance filed
			// under this material is baked into it with its transform.
			f.mesh.CombineMeshes( materialToMesh[material.name].ToArray() );
			MeshRenderer r = ( MeshRenderer ) go.AddComponent( typeof ( MeshRenderer ) );
			r.material = material;
		}
	}
}

	/// <summary>
	/// Holds inspector-assigned references to the lock markers Lock2 through Lock100.
	/// </summary>
	public class Lock_store : MonoBehaviour
	{
		public GameObject Lock2;
		public GameObject Lock3;
		public GameObject Lock4;
		public GameObject Lock5;
		public GameObject Lock6;
		public GameObject Lock7;
		public GameObject Lock8;
		public GameObject Lock9;
		public GameObject Lock10;
		public GameObject Lock11;
		public GameObject Lock12;
		public GameObject Lock13;
		public GameObject Lock14;
		public GameObject Lock15;
		public GameObject Lock16;
		public GameObject Lock17;
		public GameObject Lock18;
		public GameObject Lock19;
		public GameObject Lock20;
		public GameObject Lock21;
		public GameObject Lock22;
		public GameObject Lock23;
		public GameObject Lock24;
		public GameObject Lock25;
		public GameObject Lock26;
		public GameObject Lock27;
		public GameObject Lock28;
		public GameObject Lock29;
		public GameObject Lock30;
		public GameObject Lock31;
		public GameObject Lock32;
		public GameObject Lock33;
		public GameObject Lock34;
		public GameObject Lock35;
		public GameObject Lock36;
		public GameObject Lock37;
		public GameObject Lock38;
		public GameObject Lock39;
		public GameObject Lock40;
		public GameObject Lock41;
		public GameObject Lock42;
		public GameObject Lock43;
		public GameObject Lock44;
		public GameObject Lock45;
		public GameObject Lock46;
		public GameObject Lock47;
		public GameObject Lock48;
		public GameObject Lock49;
		public GameObject Lock50;
		public GameObject Lock51;
		public GameObject Lock52;
		public GameObject Lock53;
		public GameObject Lock54;
		public GameObject Lock55;
		public GameObject Lock56;
		public GameObject Lock57;
		public GameObject Lock58;
		public GameObject Lock59;
		public GameObject Lock60;
		public GameObject Lock61;
		public GameObject Lock62;
		public GameObject Lock63;
		public GameObject Lock64;
		public GameObject Lock65;
		public GameObject Lock66;
		public GameObject Lock67;
		public GameObject Lock68;
		public GameObject Lock69;
		public GameObject Lock70;
		public GameObject Lock71;
		public GameObject Lock72;
		public GameObject Lock73;
		public GameObject Lock74;
		public GameObject Lock75;
		public GameObject Lock76;
		public GameObject Lock77;
		public GameObject Lock78;
		public GameObject Lock79;
		public GameObject Lock80;
		public GameObject Lock81;
		public GameObject Lock82;
		public GameObject Lock83;
		public GameObject Lock84;
		public GameObject Lock85;
		public GameObject Lock86;
		public GameObject Lock87;
		public GameObject Lock88;
		public GameObject Lock89;
		public GameObject Lock90;
		public GameObject Lock91;
		public GameObject Lock92;
		public GameObject Lock93;
		public GameObject Lock94;
		public GameObject Lock95;
		public GameObject Lock96;
		public GameObject Lock97;
		public GameObject Lock98;
		public GameObject Lock99;
		public GameObject Lock100;

		/// <summary>
		/// This field is null until Awake runs, and if a scene holds several instances it points at
		/// the last one to wake.
		/// </summary>
		public static Lock_store instance;

		private void Awake()
		{
			Lock_store.instance = this;
		}

	}
