/*
 * Stand-in for Prime31's MonoBehaviourGUI, the base of AdMobGUIManagerStart: an empty
 * MonoBehaviour. Not Prime31's code.
 */
using UnityEngine;

namespace Prime31
{
	public class MonoBehaviourGUI : MonoBehaviour
	{
	}
}
