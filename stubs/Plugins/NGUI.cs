/*
 * Stand-in for the NGUI widgets the game's screens use: each holds the state the scripts set.
 * Nothing is drawn; Play's show prints the state. Not NGUI's code.
 */
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public int depth;
}

public class UITexture : MonoBehaviour
{
	public float alpha = 1f;
}
