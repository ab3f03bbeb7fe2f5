/*
 * Patrols an enemy between two x limits: it moves each frame, and on passing a limit it is clamped
 * back, turned and reversed.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
	public float fltEnemySpeed    = 2;
	public float fltLeftLimit;  
	public float fltRightLimit;  	
	private float fltHorizontalMovement;	
	// Use this for initialization
	void Start ()
	{
		// Facing at each limit is set from this starting scale, not toggled.
		fltHorizontalMovement = transform.localScale.x;
	}
	
	// Update is called once per frame
	void Update ()
	{						
		// Subtracting means positive speed moves left: speed 2 at 60 frames a second is about
		// 0.033 units a frame.
		transform.position-= new Vector3(fltEnemySpeed*Time.deltaTime,0,0);   	
		
		if(transform.position.x<fltLeftLimit)
		{	
			transform.position = new Vector3(fltLeftLimit,transform.position.y,transform.position.z);	
			transform.localScale = new Vector3(fltHorizontalMovement*-1, transform.localScale.y, transform.localScale.z);	
			fltEnemySpeed *=-1;			
		}
		
		if(transform.position.x>fltRightLimit)
		{	
			transform.position = new Vector3(fltRightLimit,transform.position.y,transform.position.z);	
			transform.localScale = new Vector3(fltHorizontalMovement, transform.localScale.y, transform.localScale.z);	
			fltEnemySpeed *=-1;
		}	
	}
}
