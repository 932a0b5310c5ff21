/*
 * Turns its own object off delay seconds after it starts, counted in scaled time.
 */
using System.Collections;
using UnityEngine;

public class DelayedDeactivation : MonoBehaviour {
  public float delay = 2;
  IEnumerator Start(){
    yield return new WaitForSeconds(delay);
    gameObject.SetActive(false);
  }
}
