/*
 * Declares an empty component deriving from Prime31's MonoBehaviourGUI; it adds no behavior of its
 * own.
 */
using UnityEngine;

using Prime31;
public class AdMobGUIManagerStart : MonoBehaviourGUI {
	


}
