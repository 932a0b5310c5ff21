using UnityEngine;
/// <summary>
/// Empty behaviour: Start does nothing and the class holds no fields.
/// </summary>
public class plugin_theam : MonoBehaviour {

	
	void Start () {
		
	}
	
}
