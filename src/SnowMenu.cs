/*
 * Draws a level-select screen with immediate-mode GUI: buttons to the neighbouring menus and the
 * main menu, plus a four-by-two grid of eight level buttons that load the scenes Snow01 to Snow08.
 * Start loads the skin and sets the menu music to match the music setting. After that, each OnGUI
 * call recomputes button sizes from the current screen and redraws everything through Buttons and
 * the eight LevelN methods. Each LevelN asks Data whether its level is open and how many
 * horseshoes it holds, then picks one of five styles: a locked one, or one for 0 to 3 horseshoes.
 * Only open levels react to clicks.
 */
using UnityEngine;

public class SnowMenu : MonoBehaviour 
{
	
	/// <summary>
	/// Public GUIStyle fields are serialized by Unity and set in the Inspector. Every button here
	/// passes an empty label, so the style's images alone show what the button is.
	/// </summary>
	public GUIStyle btnNext;
	public GUIStyle btnPrevious;
	public GUIStyle btnHome;
	/// <summary>
	/// Each level N has a Locked style, used when Data reports the level closed, and xK styles for
	/// K = 0 to 3 horseshoes. LevelN draws exactly one of these per call, or none if the count is
	/// out of range.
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
	/// Loaded once in Start and assigned to GUI.skin at the top of each GUI pass, because GUI.skin
	/// is global GUI state shared with other OnGUI code.
	/// </summary>
	GUISkin skin;
	
	/// <summary>
	/// These sizes are set from Screen on each GUI pass, so they follow resolution and orientation
	/// changes. Example: a 1280-wide screen gives 160 px.
	/// </summary>
	float ButtonWidth;
	float ButtonHeight;
	
	/// <summary>
	/// Level buttons use this value for both dimensions: it is the width, and 1.1 times it is the
	/// height. A 1280-wide screen gives about 164 by 181 px.
	/// </summary>
	float ButtonLevelWidth;
	float ButtonLevelHeight;
	
	
	
	void Start () 
	{
		// Resources.Load returns null when no asset named ButtonSkin is found, and the as cast
		// also yields null if the asset is not a GUISkin.
		skin = Resources.Load ("ButtonSkin") as GUISkin;
		
		// Music follows the flag read from SettingsMenu. When it is off, the music stops. When it
		// is on, Play is called only if the clip is not already playing, because calling Play on a
		// playing source restarts it from the beginning. Each branch looks up MenuMusic by name,
		// so a scene without that object throws here.
		if ( SettingsMenu.blnMusicOn == false ) 
		{
			GameObject.Find("MenuMusic").audio.Stop();
		}
		else if ( GameObject.Find("MenuMusic").audio.isPlaying == false)
		{
			GameObject.Find("MenuMusic").audio.Play();
		}
		
		
	}
	
	void Update () 
	{
		
	}
	
	/// <summary>
	/// Unity calls OnGUI several times per frame, once per GUI event such as layout, repaint and
	/// input. Drawing and click handling are therefore repeated on every call.
	/// </summary>
	void OnGUI ()
	{
		Buttons ();
	}
	
	void Buttons ()
	{
		GUI.skin = skin;
		// Navigation buttons pass ButtonWidth as both width and height, so they are square.
		ButtonWidth = Screen.width / 8f;
		ButtonHeight = Screen.height / 5f;
		ButtonLevelWidth = (Screen.width / 7.8f);
		ButtonLevelHeight = Screen.height / 4.3f;
		
		// NEXT MENU BUTTON
		if ( GUI.Button ( new Rect ( Screen.width * 0.85f, Screen.height * 0.4f, ButtonWidth, ButtonWidth ), string.Empty, btnNext ) == true )
		{
			// GUI.Button returns true only on the event where the click is released over it, so
			// this load runs once per click. On a 1280x720 screen, Next sits at x 1088 and y 288
			// and is 160 px square.
			Application.LoadLevel ("IslandMenu");
		}
	
		// PREVIOUS MENU BUTTON	[SAND DESERT]
		if ( GUI.Button ( new Rect ( Screen.width * 0.05f, Screen.height * 0.4f, ButtonWidth, ButtonWidth ), string.Empty, btnPrevious ) == true )
		{
			// Previous mirrors Next at 5% of width, and Home sits below it at 75% of height.
			// Scenes loaded by name must be listed in the build settings.
			Application.LoadLevel ("DesertMenu");
		}
		
		// HOME BUTTON
		if ( GUI.Button ( new Rect ( Screen.width * 0.05f, Screen.height * 0.75f, ButtonWidth, ButtonWidth ), string.Empty, btnHome ) == true )
		{
			Application.LoadLevel ("MainMenu");
		}
		
		// The eight grid calls are independent. Each draws one button for its cell, or none when
		// the horseshoe count matches no case.
		Level1 ();
		Level2 ();
		Level3 ();
		Level4 ();
		Level5 ();
		Level6 ();
		Level7 ();
		Level8 ();
		
	}
	
	/// <summary>
	/// Draws the first grid cell, at 20% of width and 30% of height. When the level is open, the
	/// horseshoe count picks the style; all four cases load Snow01 and differ only in look. A count
	/// outside 0 to 3 matches no case, so the cell stays empty. A closed level still gets a button
	/// in the locked style, but its result is ignored, so clicking it does nothing.
	/// </summary>
	void Level1 ()
	{
		// Both Data calls take 3 as the first argument and the cell's number, 1 to 8, as the
		// second. Every LevelN follows this pattern.
		if ( Data.GetLevelStatus ( 3, 1 ) == true )
		{
			
			switch ( Data.GetHorseshoes ( 3, 1 ) )
			{
			case 0 :
				// At 1280x720 this button spans x 256 to about 420 and y 216 to about 397.
				if ( GUI.Button ( new Rect ( Screen.width * 0.2f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel1x0 ) == true )
				{
					Application.LoadLevel("Snow01");
				}
				break;			
			case 1 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.2f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel1x1 ) == true )
				{
					Application.LoadLevel("Snow01");
				}
				break;			
			case 2 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.2f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel1x2 ) == true )
				{
					Application.LoadLevel("Snow01");
				}
				break;
			case 3 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.2f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel1x3 ) == true )
				{
					Application.LoadLevel("Snow01");
				}
				break;
			}
		}
		else
		{
			// The return value is discarded, so the locked button only displays.
			GUI.Button ( new Rect ( Screen.width * 0.2f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel1Locked );
		}		
	}
		/// <summary>
		/// Has the same structure as Level1, for the second column at 36% of width. Columns step by
		/// 16% of width while a button is about 12.8% wide (1/7.8), which leaves a gap of about
		/// 3.2%.
		/// </summary>
		void Level2 ()
	{
		if ( Data.GetLevelStatus ( 3, 2 ) == true )
		{
			
			switch ( Data.GetHorseshoes ( 3, 2 ) )
			{
			case 0 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.36f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel2x0 ) == true )
				{
					Application.LoadLevel("Snow02");
				}
				break;			
			case 1 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.36f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel2x1 ) == true )
				{
					Application.LoadLevel("Snow02");
				}
				break;			
			case 2 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.36f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel2x2 ) == true )
				{
					Application.LoadLevel("Snow02");
				}
				break;
			case 3 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.36f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel2x3) == true )
				{
					Application.LoadLevel("Snow02");
				}
				break;
			}
		}
		else
		{
			GUI.Button ( new Rect ( Screen.width * 0.36f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel2Locked );
		}		
	}
	/// <summary>
	/// Third cell of the top row, at 52% of width, loading Snow03.
	/// </summary>
	void Level3 ()
	{
		if ( Data.GetLevelStatus ( 3, 3 ) == true )
		{
			
			switch ( Data.GetHorseshoes ( 3, 3 ) )
			{
			case 0 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.52f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel3x0 ) == true )
				{
					Application.LoadLevel("Snow03");
				}
				break;			
			case 1 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.52f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel3x1 ) == true )
				{
					Application.LoadLevel("Snow03");
				}
				break;			
			case 2 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.52f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel3x2 ) == true )
				{
					Application.LoadLevel("Snow03");
				}
				break;			
			case 3 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.52f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel3x3 ) == true )
				{
					Application.LoadLevel("Snow03");
				}
				break;
			}
		}
		else
		{
			GUI.Button ( new Rect ( Screen.width * 0.52f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel3Locked );
		}		
	}
	/// <summary>
	/// Last cell of the top row, at 68% of width. Its right edge ends near 80.8% of width, left of
	/// the Next button at 85%.
	/// </summary>
	void Level4 ()
	{
		if ( Data.GetLevelStatus ( 3, 4 ) == true )
		{
			
			switch ( Data.GetHorseshoes ( 3, 4 ) )
			{
			case 0 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.68f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel4x0 ) == true )
				{
					Application.LoadLevel("Snow04");
				}
				break;			
			case 1 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.68f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel4x1 ) == true )
				{
					Application.LoadLevel("Snow04");
				}
				break;			
			case 2 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.68f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel4x2 ) == true )
				{
					Application.LoadLevel("Snow04");
				}
				break;			
			case 3 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.68f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel4x3 ) == true )
				{
					Application.LoadLevel("Snow04");
				}
				break;
			}
		}
		else
		{
			GUI.Button ( new Rect ( Screen.width * 0.68f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel4Locked );
		}		
	}
	/// <summary>
	/// Starts the bottom row, using the same columns as Level1 to Level4 but y at 60% of height. A
	/// button's height is about 0.141 of screen width. At 1280x720, a top-row button ends near y
	/// 397 and this row starts at 432.
	/// </summary>
	void Level5 ()
	{
		if ( Data.GetLevelStatus ( 3, 5 ) == true )
		{
			
			switch ( Data.GetHorseshoes ( 3, 5 ) )
			{
			case 0 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.2f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel5x0 ) == true )
				{
					Application.LoadLevel("Snow05");
				}
				break;			
			case 1 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.2f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel5x1 ) == true )
				{
					Application.LoadLevel("Snow05");
				}
				break;			
			case 2 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.2f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel5x2 ) == true )
				{
					Application.LoadLevel("Snow05");
				}
				break;			
			case 3 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.2f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel5x3 ) == true )
				{
					Application.LoadLevel("Snow05");
				}
				break;
			}
		}
		else
		{
			GUI.Button ( new Rect ( Screen.width * 0.2f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel5Locked );
		}		
	}
	/// <summary>
	/// Second bottom cell, at 36% of width, loading Snow06.
	/// </summary>
	void Level6 ()
	{
		if ( Data.GetLevelStatus ( 3, 6 ) == true )
		{
			
			switch ( Data.GetHorseshoes ( 3, 6 ) )
			{
			case 0 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.36f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel6x0 ) == true )
				{
					Application.LoadLevel("Snow06");
				}
				break;			
			case 1 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.36f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel6x1 ) == true )
				{
					Application.LoadLevel("Snow06");
				}
				break;			
			case 2 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.36f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel6x2 ) == true )
				{
					Application.LoadLevel("Snow06");
				}
				break;			
			case 3 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.36f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel6x3 ) == true )
				{
					Application.LoadLevel("Snow06");
				}
				break;
			}
		}
		else
		{
			GUI.Button ( new Rect ( Screen.width * 0.36f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel6Locked );
		}		
	}
	/// <summary>
	/// Third bottom cell, at 52% of width, loading Snow07.
	/// </summary>
	void Level7 ()
	{
		if ( Data.GetLevelStatus ( 3, 7 ) == true )
		{
			
			switch ( Data.GetHorseshoes ( 3, 7 ) )
			{
			case 0 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.52f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel7x0 ) == true )
				{
					Application.LoadLevel("Snow07");
				}
				break;			
			case 1 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.52f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel7x1 ) == true )
				{
					Application.LoadLevel("Snow07");
				}
				break;			
			case 2 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.52f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel7x2 ) == true )
				{
					Application.LoadLevel("Snow07");
				}
				break;			
			case 3 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.52f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel7x3 ) == true )
				{
					Application.LoadLevel("Snow07");
				}
				break;
			}
		}
		else
		{
			GUI.Button ( new Rect ( Screen.width * 0.52f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel7Locked );
		}		
	}
	/// <summary>
	/// Final cell of the grid, at 68% of width and 60% of height, loading Snow08.
	/// </summary>
	void Level8 ()
	{
		if ( Data.GetLevelStatus ( 3, 8 ) == true )
		{
			
			switch ( Data.GetHorseshoes ( 3, 8 ) )
			{
			case 0 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.68f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel8x0 ) == true )
				{
					Application.LoadLevel("Snow08");
				}
				break;			
			case 1 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.68f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel8x1 ) == true )
				{
					Application.LoadLevel("Snow08");
				}
				break;			
			case 2 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.68f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel8x2 ) == true )
				{
					Application.LoadLevel("Snow08");
				}
				break;			
			case 3 :
				if ( GUI.Button ( new Rect ( Screen.width * 0.68f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel8x3 ) == true )
				{
					Application.LoadLevel("Snow08");
				}
				break;
			}
		}
		else
		{
			GUI.Button ( new Rect ( Screen.width * 0.68f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f ), string.Empty, btnLevel8Locked );
		}		
	}
		
}
