using UnityEngine;

/// <summary>
/// Horse shooting: LeftControl or a touch in the shoot area spawns one ammo object per press while
/// Score.intAmmo is positive.
/// </summary>
public class FireHorse : MonoBehaviour
{
	public GameObject horseammo;
	private GUISkin skin;
	
	public GUIStyle btnShoot;
    public bool blnshootPress;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		HorseShootKeys();
		HorseShootButtons();
	}
	
	public void HorseShootKeys()
	{
		if (Input.GetKeyDown(KeyCode.LeftControl))
		{	
			// Ammo is spent only when a shot is actually fired.
			if(Score.intAmmo > 0)
			{
				AddHorseAmmo();	
				Score.intAmmo --;
			}
		}	
	}
	
	public void HorseShootButtons()
	{
		
		float ButtonWidth = Screen.width/13.2f;
		float ButtonHeight = Screen.height/6f;	
		// The touch area is measured from the bottom-left corner as touch positions are, while
		// ShootButton draws in GUI space from the top-left; they line up only where the two
		// layouts meet.
		Rect Rect_Shoot = new Rect(Screen.width*0.77f,Screen.height*0.02f,ButtonWidth,ButtonHeight);
		
		if (Input.touchCount > 0 )
		{		
			blnshootPress = false;
			foreach(Touch touch in Input.touches)
			{
				
				if(Rect_Shoot.Contains(touch.position))
				{
					if (touch.phase == TouchPhase.Began)
					{
						// Only the Began phase fires, so holding a finger does not shoot every
						// frame.
						blnshootPress = true;
					}
					else
					{
						blnshootPress = false;		
						}
				}
			}
			
			// The flag is cleared before each look at the touches, so a finger that slides out of
			// the area fires no more.
			if(blnshootPress==true)
			{
				if(Score.intAmmo > 0)
				{
					AddHorseAmmo();	
					Score.intAmmo --;				
				}
			}
		}		
	}	
	
	void OnGUI ()
	{
		ShootButton();		
	}
			
	void AddHorseAmmo()
	{
		// Ammo spawns at the horse's current position with no rotation.
		Vector3 pos = new Vector3(transform.position.x, transform.position.y,transform.position.z);      
		Instantiate(horseammo,pos, Quaternion.identity);	
	}	
	
	void ShootButton()
	{
		float ButtonWidth = Screen.width/11f;
		
		GUI.skin = skin;
		// Drawn only as a visual; its click result is not used, firing is handled by the touch
		// check in Update.
		GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.84f,ButtonWidth,ButtonWidth),string.Empty, btnShoot);		
	}
}
