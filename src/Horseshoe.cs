/*
 * Counts a horseshoe when a Horse-tagged body collides, then destroys the pickup and spawns
 * sparkles where it was.
 */
using UnityEngine;
      
public class Horseshoe : MonoBehaviour 
    {
	void Start ()
	    {
	  
	    }
  
	void Update ()
	    {
	     
	    }

	void OnCollisionEnter2D( Collision2D coll ) 
        {
		    if(coll.gameObject.tag=="Horse")
            {
               // Destroy takes effect after the current frame, so the position read below is still
               // valid.
               Destroy(gameObject);
               Score.AddHorseshoe();
      			GameObject s= Instantiate( Resources.Load("HorseshoeSparkles") ) as GameObject;
			s.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);


      }
    }
}
