using UnityEngine;

/// <summary>
/// Spins its object about local z at 200 degrees per second, so 0.5 s of frames turns it 100
/// degrees.
/// </summary>
public class rotation : MonoBehaviour {

 	
	void  Update (){
    this.transform.Rotate(Vector3.forward*200*Time.deltaTime);
}
}
