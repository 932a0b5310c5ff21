/*
 * Sits on the fade overlay. While isOff is set, Update eases the overlay's alpha towards 1, the
 * fade that HomeControlScript starts before a scene change.
 */
using UnityEngine;

public class ForAlphaScript : MonoBehaviour {

	public bool isOff;
	UITexture uiTexture;

	void Start ()
	{
		uiTexture = GetComponent<UITexture>();
	}

	void Update ()
	{
		if (isOff)
		{
			uiTexture.alpha = Mathf.Lerp(uiTexture.alpha, 1.0f, 0.6f * Time.deltaTime);
		}
	}
}
