/*
 * Moves a projectile sideways at a speed whose sign is set at spawn from the player's facing, and
 * removes it shortly after its trigger touches any listed tag.
 */
using UnityEngine;

public class HorseAmmo : MonoBehaviour {

	public float fltSpeed =9f;
	
	void Start(){

		if(SettingsMenu.blnSoundOn)audio.Play();
		
		// The sign is read once here, so turning the player later does not change this shot's
		// direction.
		if(Player._isFacingRight){
			fltSpeed = 9f;
		}
		else{
			fltSpeed=-9f;
		}
		
	}

	void Update(){
		transform.position +=new Vector3(fltSpeed*Time.deltaTime,0,0);

	}

	void OnTriggerEnter2D( Collider2D coll){
		if(coll.gameObject.tag=="Turtle" || coll.gameObject.tag=="Porcupine" || coll.gameObject.tag=="Snake" || coll.gameObject.tag=="Jabali"||coll.gameObject.tag=="Crab" || coll.gameObject.tag=="Mummy" || coll.gameObject.tag=="Platform" || coll.gameObject.tag=="Enemy" || coll.gameObject.tag=="Lagarto" || coll.gameObject.tag=="Brick"|| coll.gameObject.tag=="Llorona")
        {
         
         Destroy(gameObject,0.01f);
        }
	}
    
}
