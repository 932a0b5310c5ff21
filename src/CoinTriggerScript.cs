/*
 * Sits on a trigger collider and reacts to what enters it. A Coin plays a sound, raises the static
 * coinCount, sets coinTaken for CoinScript to consume and hides the coin. The first Bomb plays an
 * explosion, knocks loose every tagged body within 10 units, flags the motorcycle as crashed and
 * destroys the bomb.
 */
using UnityEngine;

public class CoinTriggerScript : MonoBehaviour {
	public bool coinTaken;
	/// <summary>
	/// Static, so the tally outlives a scene reload; other scripts reset it to 0 on level end,
	/// home, next, end-screen retry and timeout.
	/// </summary>
	public static int coinCount=0;
	
	 public GameObject[] rigidbodiesJoint;
	 public GameObject[] rigidbodies;
	
	 Vector3 explosionPos;
	float radius = 10f;
	float power = 3000f;
	
	Transform bombExplosionFire;
	
	AudioClip explosionClip;
	AudioSource source;
	public AudioClip coinClip;
	/// <summary>
	/// Cleared on the first bomb, so later bomb contacts in this scene are ignored.
	/// </summary>
	bool bombEffect =true;
	
	// Use this for initialization
	void Start ()
	{
		coinTaken=false;
		
		explosionClip=Resources.Load("Sounds/explosion") as AudioClip;
		coinClip=Resources.Load("Sounds/coinsound") as AudioClip;
		
		
		// Both sounds share the main camera's audio source, so a new sound cuts off the one before
		// it.
		source=Camera.main.audio;
		source.rolloffMode=AudioRolloffMode.Linear;
		source.playOnAwake=false;
	}
	
	
	void OnTriggerEnter(Collider collider)
	{
		if(collider.gameObject.tag == "Coin" )
			{
			Camera.main.GetComponent<AudioSource>().audio.volume=0.4f;
			
			coinTaken=true;
			
			source.audio.clip=coinClip;
			source.audio.Play();
			coinCount++;
			collider.gameObject.SetActive(false);
			
		}
		
		else if(collider.gameObject.tag == "Bomb" && bombEffect){
			
			bombEffect=false;
			
			source.audio.clip=explosionClip;
			source.audio.Play();
			
			
			explosionPos=collider.transform.position;
			
			
			Collider[] colliders = Physics.OverlapSphere ( explosionPos , radius);
			
			
			foreach(Collider nearByObject in colliders)
			{
				
				// The tag chooses the treatment: NotBomb and Bomb become dynamic, Rigidbody also
				// loses its constraints, and Joint is detached the same way as in
				// BombExplosionScript.
				if(nearByObject.CompareTag ("NotBomb") || nearByObject.CompareTag ("Bomb"))
				{
					nearByObject.rigidbody.isKinematic=false;
					nearByObject.rigidbody.AddExplosionForce (power , explosionPos , radius , 3000);
				}
				
				
				if(nearByObject.CompareTag ("Rigidbody"))
				{
					nearByObject.rigidbody.constraints=RigidbodyConstraints.None;
					nearByObject.rigidbody.isKinematic=false;
					nearByObject.rigidbody.AddExplosionForce (power , explosionPos , radius , 3000);
				}
				
				if(nearByObject.CompareTag ("Joint"))
				{
					nearByObject.rigidbody.freezeRotation=false;
					nearByObject.rigidbody.gameObject.AddComponent<SphereCollider>();
					nearByObject.rigidbody.gameObject.GetComponent<Joint>().breakForce = 5;
					nearByObject.rigidbody.gameObject.GetComponent<Joint>().connectedBody = null; 
					nearByObject.rigidbody.AddExplosionForce (power , explosionPos , radius , 3000);
				}
			}
			
			
			if(!Motorcycle_ControllerJS.crash)
			{
				Motorcycle_ControllerJS.crash=true;
			}
			
			
			Destroy(collider.gameObject);
		}
	}
}
