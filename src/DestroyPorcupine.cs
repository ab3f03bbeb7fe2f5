/*
 * Kills the porcupine on ammo or shielded horse contact, with an explosion; unshielded contact
 * flags the horse as hit.
 */
using UnityEngine;

public class DestroyPorcupine : MonoBehaviour
{
	public GameObject objHorse; 
		
	// Use this for initialization
	void Start ()
	{			
	}	
	
	// Update is called once per frame
	void Update ()
	{		
	}
	
	void OnTriggerEnter2D(Collider2D coll) 
	{
		// && binds tighter than ||, so this reads Ammo, or Horse with shield active.
		if (coll.gameObject.tag == "Ammo" || coll.gameObject.tag == "Horse" && Horse.blnShieldActive == true) 
		{
			GameObject explosion = (GameObject)Instantiate(Resources.Load("EnemyKillRed")); 	
			explosion.transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z);
		
			Destroy(gameObject,0.05f);			
		}
		
		if (coll.gameObject.tag == "Horse") 
		{		
			if(Horse.blnShieldActive == false)
				Horse.blnHitByEnemy=true;	
		}		
	}
}
