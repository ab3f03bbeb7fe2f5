/*
 * Decides how a touching enemy dies or hurts the horse. Ammo destroys it with an explosion; on
 * horse contact a per-tag height margin fltDelta decides whether the horse came from above, which
 * kills the enemy and sets Player.blnJumpEnemy, and otherwise the shield kills it or the horse is
 * flagged as hit.
 */
using UnityEngine;

public class EnemyDestroy : MonoBehaviour
{
	float fltDelta;
	private Animator anim;	
	public GameObject objHorse; 	
	// Use this for initialization
	
	public void Awake()
	{
		anim = GetComponent<Animator> ();
	}
	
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
			GameObject explosion = (GameObject)Instantiate(Resources.Load("EnemyKillRed")); 	
			explosion.transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z);
		
			Destroy(gameObject,0.01f);			
		}
		
		if (coll.gameObject.tag == "Horse") 
		{
			Horse horse = objHorse.GetComponent<Horse>();

			// Unlisted tags get 10, far above the listed margins, so the horse must be over 10
			// units higher to stomp them.
			switch( tag )
			{
			case "Turtle":
				fltDelta = 0.4f;
				break;	
				
			case "Snake":
				fltDelta = 0.8f;
				break;	
				
			case "Bee01":
				fltDelta = 0.9f;
				break;
				
			case "Bee02":
				fltDelta = 0.7f;
				break;
				
			case "Kobra":
				fltDelta = 1.1f;
				break;
				
			case "Monito":
				fltDelta = 0.45f;
				break;
				
			case "Crab":
				fltDelta = 0.57f;
				break;
				
			case "Jabali":
				fltDelta = 0.7f;
				break;				
			
			case "Lagarto":
				fltDelta = 0.8f;
				break;
	 			
			case "Mummy":
				fltDelta = 1.2f;
				break;
	
			case "Llorona":
				fltDelta = 1.1f;
				break;	
				
			default:
				fltDelta = 10f;
				break;
			}
			
			if(horse.fltPositionY > transform.position.y+fltDelta)
			{
				Player.blnJumpEnemy = true; 
				
				GameObject explosion = (GameObject)Instantiate(Resources.Load("EnemyKillRed")); 	
				explosion.transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z);
		
				Destroy(gameObject,0.05f);			
			}
			
			// Shield kills on any other contact.
			else if(Horse.blnShieldActive == true)
			{
				GameObject explosion = (GameObject)Instantiate(Resources.Load("EnemyKillRed")); 	
				explosion.transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z);
		
				Destroy(gameObject,0.05f);			
			}
			
			
			
			// The 0.05 band leaves a gap: a Turtle at y 1 is stomped above 1.4 and hits the horse
			// below 1.35 without shield, while between them neither happens.
			if(horse.fltPositionY < transform.position.y+fltDelta -0.05f && Horse.blnShieldActive == false) 
				Horse.blnHitByEnemy=true;	
		}			
	}	
}
