/*
 * Handles collisions for a boss whose movement and facing live in Boss's static fields. Ammo
 * counts only when the horse is on the side the boss faces away from: each such hit spawns an
 * explosion, costs one shared life and turns the boss toward the horse. Horse contact flags a hit
 * unless the shield is up.
 */
using UnityEngine;

public class DestroyBoss : MonoBehaviour
{
	public GameObject objHorse; 
						
	/// <summary>
	/// Static and shared by every instance; this class never restores it, and four hits from behind
	/// bring it to 0 and destroy the boss.
	/// </summary>
	public static int intLives=4;	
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
		if (coll.gameObject.tag == "Ammo") 
		{
			if(objHorse.transform.position.x > transform.position.x && Boss.blnIsFacingRight==false)
			{
				GameObject explosion = (GameObject)Instantiate(Resources.Load("EnemyKillRed")); 	
				explosion.transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z);
	
				intLives --;	
			
				transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);				
				Boss.fltEnemySpeed *=-1;
			
				Boss.blnIsFacingRight = true;	
			
				if(intLives == 0)
					Destroy(gameObject,0.05f);				
			}
		}
	
		if (coll.gameObject.tag == "Ammo") 
		{
			if(objHorse.transform.position.x < transform.position.x && Boss.blnIsFacingRight==true)
			{
				GameObject explosion = (GameObject)Instantiate(Resources.Load("EnemyKillRed")); 	
				explosion.transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z);
	
				intLives --;	
			
				transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);				
				Boss.fltEnemySpeed *=-1;
			
				Boss.blnIsFacingRight = false;	
			
				if(intLives == 0)
					Destroy(gameObject,0.05f);				
			}					
		}
		
		if (coll.gameObject.tag == "Horse") 
		{		
			if(Horse.blnShieldActive == false)
				Horse.blnHitByEnemy=true;	
		}			
	}	
}
