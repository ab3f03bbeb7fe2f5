using UnityEngine;

/// <summary>
/// Boss that patrols between fltLeftLimit and fltRightLimit like Enemy. Speed and facing are static,
/// so DestroyBoss can read them and turn the boss when it is hit.
/// </summary>
public class Boss : MonoBehaviour
{
	// Positive speed moves left, as in Enemy; blnIsFacingRight follows the direction of travel.
	public static float fltEnemySpeed = 2;
	public static bool blnIsFacingRight = false;
	public float fltLeftLimit;
	public float fltRightLimit;

	// Use this for initialization
	void Start ()
	{
		// Every boss starts its scene walking left, the way its sprite faces.
		if(fltEnemySpeed < 0)
			fltEnemySpeed *=-1;
		blnIsFacingRight = false;
	}

	// Update is called once per frame
	void Update ()
	{
		transform.position-= new Vector3(fltEnemySpeed*Time.deltaTime,0,0);

		// Turning only while still heading past a limit keeps one edge hit from flipping it twice.
		if((transform.position.x<fltLeftLimit && fltEnemySpeed>0) || (transform.position.x>fltRightLimit && fltEnemySpeed<0))
		{
			transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
			fltEnemySpeed *=-1;
			blnIsFacingRight = fltEnemySpeed < 0;
		}
	}
}
