/*
 * Draws the level-select screen for one world using Unity's immediate-mode GUI. On every OnGUI
 * pass it recomputes button sizes from the current screen and draws Previous and Home navigation
 * buttons. It then asks Data, for each of eight levels, whether the level is unlocked and how many
 * horseshoes it holds. That pair picks the button's style, and a click on an unlocked level loads
 * its scene by name. All eight levels read slots of world 5 in the saved progress strings, so the
 * slot numbers and the DarkForest scene names must stay in step.
 */
using UnityEngine;

public class DarkForestMenu : MonoBehaviour {

	/// <summary>
	/// Styles are assigned in the Inspector; btnPrevious and btnHome belong to the two navigation
	/// buttons.
	/// </summary>
	public GUIStyle btnPrevious;
	public GUIStyle btnHome;
	/// <summary>
	/// For each level N, btnLevelNLocked is drawn while the level is locked. btnLevelNx0 to
	/// btnLevelNx3 are drawn while it is unlocked, chosen by the stored horseshoe count 0 to 3.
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

	//Private variables...
	private GUISkin skin;
	/// <summary>
	/// These sizes are read from Screen on each GUI pass, so they follow a resolution change.
	/// Example: at 800 px wide, ButtonWidth is 100.
	/// </summary>
	private float ButtonWidth;
	private float ButtonHeight;
	/// <summary>
	/// Level buttons are ButtonLevelWidth wide and 1.1 times that tall; at 780 px wide that gives
	/// 100 by 110 px.
	/// </summary>
	private float ButtonLevelWidth;
	private float ButtonLevelHeight;
	
	/// <summary>
	/// Runs once when the menu scene starts, before any button is clicked, so the skin and music
	/// state are set up here rather than per frame.
	/// </summary>
	void Start() {
		// Loaded once here and reapplied at the start of every GUI pass in Buttons, because
		// GUI.skin is global GUI state.
		skin = Resources.Load("ButtonSkin") as GUISkin;
		
		//If Music is not turned on, turn it off.
		if(!SettingsMenu.blnMusicOn) {
			// Found by name, so the scene must contain an object called MenuMusic that carries an
			// audio source.
			GameObject.Find("MenuMusic").audio.Stop();
		} else {
			// Checking isPlaying first keeps a track that is already playing from being restarted
			// when this menu opens.
			if(!GameObject.Find("MenuMusic").audio.isPlaying) GameObject.Find("MenuMusic").audio.Play();	
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		
	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event, so layout and click
	/// handling both happen inside Buttons on each call.
	/// </summary>
	void OnGUI () {
		Buttons();
	}
	
	/// <summary>
	/// Sets the skin and sizes first, because every button drawn afterwards reads these fields.
	/// </summary>
	private void Buttons () {
		GUI.skin = skin;
		// Both sizes are fractions of the live screen; at 800x480, ButtonHeight is 96.
		ButtonWidth = Screen.width/8f;
		ButtonHeight = Screen.height/5f;
		// The level buttons use a smaller divisor than the navigation buttons, so they come out
		// slightly wider: 780 px gives ButtonLevelWidth 100.
		ButtonLevelWidth = Screen.width/7.8f;
		ButtonLevelHeight = Screen.height/4.3f;
		
		//World Navigation Buttons
		if(GUI.Button(new Rect(Screen.width*0.05f, Screen.height*0.40f, ButtonWidth, ButtonWidth),
			string.Empty, btnPrevious)) {
			// GUI.Button returns true on the pass that completes a click, so the scene loads from
			// inside that pass. This button is square, ButtonWidth on each side, 5% from the left
			// and 40% down.
			Application.LoadLevel("IslandMenu");
		}
		// Home sits in the same column at 75% of the height; at 480 px tall that is y 360.
		if(GUI.Button(new Rect(Screen.width*0.05f, Screen.height*0.75f, ButtonWidth, ButtonWidth),
			string.Empty, btnHome)) {
			Application.LoadLevel("MainMenu");
		}
		
		//Level Buttons
		Level1();
		// The level columns start 16% of the screen width apart, and each button is about 12.8%
		// wide, so neighbours in a row leave a gap between them.
		Level2();
		Level3();
		Level4();
		Level5();
		Level6();
		Level7();
		Level8();
	}
	
	/// <summary>
	/// Reads world 5, level 1, which Data maps to the zero-based index ((5-1)*8)+(1-1) = 32 in both
	/// progress strings.
	/// </summary>
	private void Level1 () {
		//If the level is unlocked...
		if(Data.GetLevelStatus(5, 1)) {
			
			//Check the horseshoes...
			int Horseshoes;
			// The count only decides the style. All four branches share the same rectangle and the
			// same scene, so only the artwork changes.
			Horseshoes = Data.GetHorseshoes(5, 1);
						
			// A count outside 0 to 3 matches no branch, so no button is drawn for this level on
			// that pass.
			if(Horseshoes == 0) {
				// Top row, first column: x is 20% of the screen width and y is 30% of the height.
				if (GUI.Button(new Rect(Screen.width*0.20f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel1x0)) {
					Application.LoadLevel("DarkForest01");
				}
			}
			else if(Horseshoes == 1) {
				if (GUI.Button(new Rect(Screen.width*0.20f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel1x1)) {
					Application.LoadLevel("DarkForest01");
				}
			}
			else if(Horseshoes == 2) {
				if (GUI.Button(new Rect(Screen.width*0.20f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel1x2)) {
					Application.LoadLevel("DarkForest01");
				}
			}
			else if(Horseshoes == 3) {
				if (GUI.Button(new Rect(Screen.width*0.20f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel1x3)) {
					Application.LoadLevel("DarkForest01");
				}
			}
		
		}
		else {
			// A locked level still draws a button in the locked style, but its click branch is
			// empty, so pressing it does nothing.
			if (GUI.Button(new Rect(Screen.width*0.20f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
				string.Empty, btnLevel1Locked)) {
			}
		}
	}
	
	/// <summary>
	/// Follows the same pattern as Level1 for world 5, level 2 (index 33): second column at 36% of
	/// the width, top row, loading DarkForest02.
	/// </summary>
	private void Level2 () {
		//If the level is unlocked...
		if(Data.GetLevelStatus(5, 2)) {
			
			//Check the horseshoes...
			int Horseshoes;
			Horseshoes = Data.GetHorseshoes(5, 2);
						
			if(Horseshoes == 0) {
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel2x0)) {
					Application.LoadLevel("DarkForest02");
				}
			}
			else if(Horseshoes == 1) {
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel2x1)) {
					Application.LoadLevel("DarkForest02");
				}
			}
			else if(Horseshoes == 2) {
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel2x2)) {
					Application.LoadLevel("DarkForest02");
				}
			}
			else if(Horseshoes == 3) {
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel2x3)) {
					Application.LoadLevel("DarkForest02");
				}
			}
		
		}
		else {
			if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
				string.Empty, btnLevel2Locked)) {
			}
		}
	}
	
	/// <summary>
	/// World 5, level 3 (index 34): third column at 52% of the width, top row.
	/// </summary>
	private void Level3 () {
		//If the level is unlocked...
		if(Data.GetLevelStatus(5, 3)) {
			
			//Check the horseshoes...
			int Horseshoes;
			Horseshoes = Data.GetHorseshoes(5, 3);
						
			if(Horseshoes == 0) {
				if (GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel3x0)) {
					Application.LoadLevel("DarkForest03");
				}
			}
			else if(Horseshoes == 1) {
				if (GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel3x1)) {
					Application.LoadLevel("DarkForest03");
				}
			}
			else if(Horseshoes == 2) {
				if (GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel3x2)) {
					Application.LoadLevel("DarkForest03");
				}
			}
			else if(Horseshoes == 3) {
				if (GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel3x3)) {
					Application.LoadLevel("DarkForest03");
				}
			}
		
		}
		else {
			if (GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
				string.Empty, btnLevel3Locked)) {
			}
		}
	}
	
	/// <summary>
	/// World 5, level 4 (index 35): last column at 68% of the width, closing the top row.
	/// </summary>
	private void Level4 () {
		//If the level is unlocked...
		if(Data.GetLevelStatus(5, 4)) {
			
			//Check the horseshoes...
			int Horseshoes;
			Horseshoes = Data.GetHorseshoes(5, 4);
						
			if(Horseshoes == 0) {
				if (GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel4x0)) {
					Application.LoadLevel("DarkForest04");
				}
			}
			else if(Horseshoes == 1) {
				if (GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel4x1)) {
					Application.LoadLevel("DarkForest04");
				}
			}
			else if(Horseshoes == 2) {
				if (GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel4x2)) {
					Application.LoadLevel("DarkForest04");
				}
			}
			else if(Horseshoes == 3) {
				if (GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel4x3)) {
					Application.LoadLevel("DarkForest04");
				}
			}
		
		}
		else {
			if (GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.3f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
				string.Empty, btnLevel4Locked)) {
			}
		}
	}
	
	/// <summary>
	/// Level5 starts the second row, using the same columns with y at 60% of the height; it reads
	/// index 36.
	/// </summary>
	private void Level5 () {
		//If the level is unlocked...
		if(Data.GetLevelStatus(5, 5)) {
			
			//Check the horseshoes...
			int Horseshoes;
			Horseshoes = Data.GetHorseshoes(5, 5);
						
			if(Horseshoes == 0) {
				if (GUI.Button(new Rect(Screen.width*0.20f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel5x0)) {
					Application.LoadLevel("DarkForest05");
				}
			}
			else if(Horseshoes == 1) {
				if (GUI.Button(new Rect(Screen.width*0.20f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel5x1)) {
					Application.LoadLevel("DarkForest05");
				}
			}
			else if(Horseshoes == 2) {
				if (GUI.Button(new Rect(Screen.width*0.20f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel5x2)) {
					Application.LoadLevel("DarkForest05");
				}
			}
			else if(Horseshoes == 3) {
				if (GUI.Button(new Rect(Screen.width*0.20f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel5x3)) {
					Application.LoadLevel("DarkForest05");
				}
			}
		
		}
		else {
			if (GUI.Button(new Rect(Screen.width*0.20f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
				string.Empty, btnLevel5Locked)) {
			}
		}
	}
	
	/// <summary>
	/// World 5, level 6 (index 37): second column at 36% of the width, bottom row.
	/// </summary>
	private void Level6 () {
		//If the level is unlocked...
		if(Data.GetLevelStatus(5, 6)) {
			
			//Check the horseshoes...
			int Horseshoes;
			Horseshoes = Data.GetHorseshoes(5, 6);
						
			if(Horseshoes == 0) {
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel6x0)) {
					Application.LoadLevel("DarkForest06");
				}
			}
			else if(Horseshoes == 1) {
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel6x1)) {
					Application.LoadLevel("DarkForest06");
				}
			}
			else if(Horseshoes == 2) {
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel6x2)) {
					Application.LoadLevel("DarkForest06");
				}
			}
			else if(Horseshoes == 3) {
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel6x3)) {
					Application.LoadLevel("DarkForest06");
				}
			}
		
		}
		else {
			if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
				string.Empty, btnLevel6Locked)) {
			}
		}
	}
	
	/// <summary>
	/// World 5, level 7 (index 38): third column at 52% of the width, bottom row.
	/// </summary>
	private void Level7 () {
		//If the level is unlocked...
		if(Data.GetLevelStatus(5, 7)) {
			
			//Check the horseshoes...
			int Horseshoes;
			Horseshoes = Data.GetHorseshoes(5, 7);
						
			if(Horseshoes == 0) {
				if (GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel7x0)) {
					Application.LoadLevel("DarkForest07");
				}
			}
			else if(Horseshoes == 1) {
				if (GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel7x1)) {
					Application.LoadLevel("DarkForest07");
				}
			}
			else if(Horseshoes == 2) {
				if (GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel7x2)) {
					Application.LoadLevel("DarkForest07");
				}
			}
			else if(Horseshoes == 3) {
				if (GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel7x3)) {
					Application.LoadLevel("DarkForest07");
				}
			}
		
		}
		else {
			if (GUI.Button(new Rect(Screen.width*0.52f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
				string.Empty, btnLevel7Locked)) {
			}
		}
	}
	
	/// <summary>
	/// World 5, level 8 reads index 39, the highest slot the formula gives for eight levels in five
	/// worlds; it sits at the bottom right.
	/// </summary>
	private void Level8 () {
		//If the level is unlocked...
		if(Data.GetLevelStatus(5, 8)) {
			
			//Check the horseshoes...
			int Horseshoes;
			Horseshoes = Data.GetHorseshoes(5, 8);
						
			if(Horseshoes == 0) {
				if (GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel8x0)) {
					Application.LoadLevel("DarkForest08");
				}
			}
			else if(Horseshoes == 1) {
				if (GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel8x1)) {
					Application.LoadLevel("DarkForest08");
				}
			}
			else if(Horseshoes == 2) {
				if (GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel8x2)) {
					Application.LoadLevel("DarkForest08");
				}
			}
			else if(Horseshoes == 3) {
				if (GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
					string.Empty, btnLevel8x3)) {
					Application.LoadLevel("DarkForest08");
				}
			}
		
		}
		else {
			// The locked bottom-right slot ignores clicks in the same way as the other locked
			// levels.
			if (GUI.Button(new Rect(Screen.width*0.68f, Screen.height*0.6f, ButtonLevelWidth, ButtonLevelWidth*1.1f),
				string.Empty, btnLevel8Locked)) {
			}
		}
	}
}
