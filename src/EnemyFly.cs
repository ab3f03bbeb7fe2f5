using UnityEngine;

public class EnemyFly : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Compares the position with itself, so neither branch ever runs and the script moves
		// nothing.
		if(transform.position.y<transform.position.y)
		{	
			transform.position = new Vector3(transform.position.x, transform.position.y,transform.position.z);	
		}
		
		if(transform.position.y<transform.position.y)
		{	
			transform.position = new Vector3(transform.position.x, transform.position.y,transform.position.z);	
		}
	}
}
