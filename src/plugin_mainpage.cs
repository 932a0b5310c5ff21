using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a UI Text reference set in the inspector, and its Start does nothing.
/// </summary>
public class  plugin_mainpage : MonoBehaviour
{
	public Text logtext;
	
	void Start ()
	{
	}
}
