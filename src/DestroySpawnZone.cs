using UnityEngine;

public class DestroySpawnZone : MonoBehaviour {	
	// Use this for initialization
	void Start ()
	{		
	}	
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// Removes this zone shortly after the horse enters it, so it triggers once.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coll) 
	{				
		if (coll.gameObject.tag == "Horse") 
		{		
			Destroy(gameObject,0.1f);
		}
	}
}
