/*
 * A GUI button labelled Stage1 starts an asynchronous load of build index 1. While that load runs,
 * a bar up to 200 reference units wide grows with its progress. All rectangles are scaled from a
 * 640×1136 layout to the actual screen.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour
{
	private Vector3 scale;
	public Texture2D progressBar;
	private AsyncOperation  async = null;
	private float progress = 0.0f;
	private float originalWidth = 640f; 
	private float originalHeight = 1136f;
	

	void Start () 
	{

	}


	void Update () 
	{

	}

	
	
	void OnGUI()
	{

		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		if(GUI.Button(new Rect(50, 474, 100, 100), "Stage1") && async == null)
		{
			async = Application.LoadLevelAsync(1);
		}
		
		if(async != null && !async.isDone)
		{
			progress = async.progress;
			GUI.DrawTexture(new Rect(300, 800, 200 * Mathf.Clamp01(progress), 25), progressBar);
		}
	}
}
