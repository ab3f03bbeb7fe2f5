/*
 * Draws a level-select screen with Unity's immediate-mode GUI. OnGUI calls Buttons on every GUI
 * event, which sizes everything from the current screen, draws three navigation buttons and then
 * eight level buttons in a four-by-two grid. Each LevelN method asks Data.GetLevelStatus(2, N)
 * whether level N is open and Data.GetHorseshoes(2, N) for its count, picks the matching style and
 * loads the level's scene on a click. Start loads the skin that Buttons applies and matches the
 * menu music to SettingsMenu.blnMusicOn.
 */
using UnityEngine;

public class DesertMenu : MonoBehaviour
{
	/// <summary>
	/// Navigation buttons are drawn with empty labels, so these styles' images are all the player
	/// sees of them.
	/// </summary>
	public GUIStyle btnNext;
	public GUIStyle btnPrevious;
	public GUIStyle btnHome;
	/// <summary>
	/// Each level has one style for the locked state and four, x0 to x3, picked by the horseshoe
	/// count; a count outside 0 to 3 matches no case, and that level's button is then not drawn.
	/// </summary>
	public GUIStyle btnLevel1Locked;
	public GUIStyle btnLevel1x0;
	public GUIStyle btnLevel1x1;
	public GUIStyle btnLevel1x2;
	public GUIStyle btnLevel1x3;
	public GUIStyle btnLevel2Locked;
	public GUIStyle btnLevel2x0;
	public GUIStyle btnLevel2x1;
	public GUIStyle btnLevel2x2;
	public GUIStyle btnLevel2x3;
	public GUIStyle btnLevel3Locked;
	public GUIStyle btnLevel3x0;
	public GUIStyle btnLevel3x1;
	public GUIStyle btnLevel3x2;
	public GUIStyle btnLevel3x3;
	public GUIStyle btnLevel4Locked;
	public GUIStyle btnLevel4x0;
	public GUIStyle btnLevel4x1;
	public GUIStyle btnLevel4x2;
	public GUIStyle btnLevel4x3;
	public GUIStyle btnLevel5Locked;
	public GUIStyle btnLevel5x0;
	public GUIStyle btnLevel5x1;
	public GUIStyle btnLevel5x2;
	public GUIStyle btnLevel5x3;
	public GUIStyle btnLevel6Locked;
	public GUIStyle btnLevel6x0;
	public GUIStyle btnLevel6x1;
	public GUIStyle btnLevel6x2;
	public GUIStyle btnLevel6x3;
	public GUIStyle btnLevel7Locked;
	public GUIStyle btnLevel7x0;
	public GUIStyle btnLevel7x1;
	public GUIStyle btnLevel7x2;
	public GUIStyle btnLevel7x3;
	public GUIStyle btnLevel8Locked;
	public GUIStyle btnLevel8x0;
	public GUIStyle btnLevel8x1;
	public GUIStyle btnLevel8x2;
	public GUIStyle btnLevel8x3;
	/// <summary>
	/// Loaded from Resources once in Start and applied at the top of every Buttons call; the as
	/// cast leaves it null if the asset is not a GUISkin.
	/// </summary>
	private GUISkin skin;
	/// <summary>
	/// Sizes are read from Screen on each GUI pass, so they follow a resolution change. Example: on
	/// 1600x900, ButtonWidth is 200 and
	/// ButtonLevelWidth is about 205.
	/// </summary>
	float ButtonWidth;
	float ButtonHeight;
	/// <summary>
	/// Level buttons take their height from ButtonLevelWidth times 1.1, so they keep one shape on
	/// any aspect ratio; on 1600x900 that is about 226 pixels.
	/// </summary>
	float ButtonLevelWidth;
	float ButtonLevelHeight;
	
	void Start () 
	{
		skin = Resources.Load("ButtonSkin") as GUISkin;

		// Runs each time this menu loads. Off stops the MenuMusic source; on starts it only when
		// silent, because Play on a playing AudioSource restarts the clip from the start. A scene
		// object named MenuMusic with an AudioSource must exist, as Find returns null otherwise.
		if(SettingsMenu.blnMusicOn == false)
		{
			GameObject.Find("MenuMusic").audio.Stop();
		}
		else
		{
			if (!GameObject.Find("MenuMusic").audio.isPlaying)		
				GameObject.Find("MenuMusic").audio.Play();	
		}
	}
	
	void Update () 
	{
	}
	
	void OnGUI()
	{
		Buttons();
	}
	
	void Buttons()
	{
		GUI.skin = skin;
		ButtonWidth = Screen.width/8f;
		ButtonHeight = Screen.height/5f;
		ButtonLevelWidth = Screen.width/7.8f;
		ButtonLevelHeight = Screen.height/4.3f;

		// Navigation buttons are squares of side ButtonWidth at screen fractions; on 1600x900 Next
		// sits at (1360, 360), Previous at (80, 360) and Home at (80, 675), so Next ends at 1560,
		// inside the screen.
		if(GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.4f,ButtonWidth,ButtonWidth),string.Empty,btnNext))
		{
			// GUI.Button returns true only in the event where a click completes over it, so one
			// click loads one scene by name.
			Application.LoadLevel("SnowMenu");
		}
		
		if(GUI.Button(new Rect(Screen.width*0.05f,Screen.height*0.4f,ButtonWidth,ButtonWidth),string.Empty,btnPrevious))
		{
			Application.LoadLevel("JungleMenu");
		}
		
		if(GUI.Button(new Rect(Screen.width*0.05f,Screen.height*0.75f,ButtonWidth,ButtonWidth),string.Empty,btnHome))
		{
			Application.LoadLevel("MainMenu");
		}

		// Grid layout: levels 1 to 4 at 30% of the height, 5 to 8 at 60%, columns at 20, 36, 52
		// and 68% of the width. On 1600x900 columns start 256 pixels apart with buttons about 205
		// wide, leaving about 51 between them, and the top row (270 to about 496) ends before the
		// bottom row starts at 540.
		Level1();
		
		Level2();
		
		Level3();
		
		Level4();
		
		Level5();
		
		Level6();
		
		Level7();
		
		Level8();	
	}

	/// <summary>
	/// Top-left cell. A level reported open gets a live button; every horseshoe count loads
	/// Desert01, so the count only changes its look.
	/// </summary>
	void Level1()
	{		
		// A locked level's button is still drawn, but its click result is ignored, so pressing it
		// does nothing.
		if(Data.GetLevelStatus(2,1))
		{
			// All four cases share one rectangle, and the locked branch repeats it too, so moving
			// this button means changing five rectangles.
			switch(Data.GetHorseshoes(2,1))
			{		
			case 0:
				if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel1x0))			
					Application.LoadLevel("Desert01");	
				break;
				
			case 1:
				if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel1x1))			
					Application.LoadLevel("Desert01");	
				break;
				
			case 2:
				if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel1x2))			
					Application.LoadLevel("Desert01");	
				break;
				
			case 3:
				if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel1x3))			
					Application.LoadLevel("Desert01");	
				break;		
			}	
		}
		else
			GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel1Locked);	
	}
	
	/// <summary>
	/// Second column of the top row, at 36% of the width; same pattern as Level1, loading Desert02.
	/// </summary>
	void Level2()
	{
		if(Data.GetLevelStatus(2,2))
		{	
			switch(Data.GetHorseshoes(2,2))
			{		
			case 0:
				if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel2x0))			
					Application.LoadLevel("Desert02");	
				break;
				
			case 1:
				if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel2x1))			
					Application.LoadLevel("Desert02");	
				break;
				
			case 2:
				if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel2x2))			
					Application.LoadLevel("Desert02");	
				break;
				
			case 3:
				if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel2x3))			
					Application.LoadLevel("Desert02");	
				break;		
			}		
		}
		else
			GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel2Locked);
	}
	
	/// <summary>
	/// Third column of the top row, at 52% of the width, loading Desert03.
	/// </summary>
	void Level3()
	{
		if(Data.GetLevelStatus(2,3))
		{
			switch(Data.GetHorseshoes(2,3))
			{		
			case 0:
				if(GUI.Button(new Rect(Screen.width*0.52f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel3x0))			
					Application.LoadLevel("Desert03");	
				break;
				
			case 1:
				if(GUI.Button(new Rect(Screen.width*0.52f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel3x1))			
					Application.LoadLevel("Desert03");	
				break;
				
			case 2:
				if(GUI.Button(new Rect(Screen.width*0.52f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel3x2))			
					Application.LoadLevel("Desert03");	
				break;
				
			case 3:
				if(GUI.Button(new Rect(Screen.width*0.52f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel3x3))			
					Application.LoadLevel("Desert03");	
				break;		
			}			
		}
		else
			GUI.Button(new Rect(Screen.width*0.52f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel3Locked);	
	}
	
	/// <summary>
	/// Last column of the top row, at 68% of the width, loading Desert04; on 1600x900 it ends near
	/// 1293, clear of Next at 1360.
	/// </summary>
	void Level4()
	{
		if(Data.GetLevelStatus(2,4))
		{
			switch(Data.GetHorseshoes(2,4))
			{
			case 0:
				if(GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel4x0))			
					Application.LoadLevel("Desert04");	
				break;
				
			case 1:
				if(GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel4x1))			
					Application.LoadLevel("Desert04");	
				break;
				
			case 2:
				if(GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel4x2))			
					Application.LoadLevel("Desert04");	
				break;
				
			case 3:
				if(GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel4x3))			
					Application.LoadLevel("Desert04");	
				break;		
			}			
		}
		else
			GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel4Locked);
	}
	
	/// <summary>
	/// Bottom row starts here: same x as Level1, only y moves to 60% of the height, loading
	/// Desert05.
	/// </summary>
	void Level5()
	{	
		if(Data.GetLevelStatus(2,5))
		{
			switch(Data.GetHorseshoes(2,5))
			{
			case 0:
				if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel5x0))			
					Application.LoadLevel("Desert05");	
				break;
				
			case 1:
				if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel5x1))			
					Application.LoadLevel("Desert05");	
				break;
				
			case 2:
				if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel5x2))			
					Application.LoadLevel("Desert05");	
				break;
				
			case 3:
				if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel5x3))			
					Application.LoadLevel("Desert05");	
				break;		
			}			
		}
		else
			GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel5Locked);	
	}
	
	/// <summary>
	/// Below Level2, at 36% of the width, loading Desert06.
	/// </summary>
	void Level6()
	{
		if(Data.GetLevelStatus(2,6))
		{
			switch(Data.GetHorseshoes(2,6))
			{
			case 0:
				if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel6x0))			
					Application.LoadLevel("Desert06");	
				break;
				
			case 1:
				if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel6x1))			
					Application.LoadLevel("Desert06");	
				break;
				
			case 2:
				if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel6x2))			
					Application.LoadLevel("Desert06");	
				break;
				
			case 3:
				if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel6x3))			
					Application.LoadLevel("Desert06");	
				break;		
			}		
		}
		else
			GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel6Locked);	
	}
	
	/// <summary>
	/// Below Level3, at 52% of the width, loading Desert07.
	/// </summary>
	void Level7()
	{
		if(Data.GetLevelStatus(2,7))
		{
			switch(Data.GetHorseshoes(2,7))
			{
			case 0:
				if(GUI.Button(new Rect(Screen.width*0.52f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel7x0))			
					Application.LoadLevel("Desert07");	
				break;
				
			case 1:
				if(GUI.Button(new Rect(Screen.width*0.52f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel7x1))			
					Application.LoadLevel("Desert07");	
				break;
				
			case 2:
				if(GUI.Button(new Rect(Screen.width*0.52f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel7x2))			
					Application.LoadLevel("Desert07");	
				break;
				
			case 3:
				if(GUI.Button(new Rect(Screen.width*0.52f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel7x3))			
					Application.LoadLevel("Desert07");	
				break;		
			}			
		}
		else
			GUI.Button(new Rect(Screen.width*0.52f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel7Locked);	
	}
	
	/// <summary>
	/// Below Level4, at 68% of the width, loading Desert08; the bottom row ends near 766 of 900
	/// pixels.
	/// </summary>
	void Level8()
	{
		if(Data.GetLevelStatus(2,8))
		{
			switch(Data.GetHorseshoes(2,8))
			{
			case 0:
				if(GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel8x0))			
					Application.LoadLevel("Desert08");	
				break;
				
			case 1:
				if(GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel8x1))			
					Application.LoadLevel("Desert08");	
				break;
				
			case 2:
				if(GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel8x2))			
					Application.LoadLevel("Desert08");	
				break;
				
			case 3:
				if(GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel8x3))			
					Application.LoadLevel("Desert08");	
				break;		
			}			
		}
		else
			GUI.Button(new Rect(Screen.width*0.68f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f),string.Empty,btnLevel8Locked);
	}	
}
