/*
 * Draws the jungle level-select screen with Unity's immediate-mode GUI: a Next button to
 * DesertMenu, a Home button to MainMenu, and eight level buttons in two rows of four. Start loads
 * ButtonSkin and starts or stops the MenuMusic object to match SettingsMenu.blnMusicOn. On every
 * OnGUI call, Buttons recomputes sizes from the current screen, draws Next and Home, then calls
 * Level1 to Level8 in turn. Each level method calls Data.GetLevelStatus and Data.GetHorseshoes
 * with a first argument of 1 and its own level number. Their results pick which style to draw and
 * whether a click loads that level's scene.
 */
using UnityEngine;
 
public class JungleMenu : MonoBehaviour {
 
 /// <summary>
 /// Every button is drawn with empty text, so these styles' images are all the player sees.
 /// </summary>
 public GUIStyle btnNext;
 public GUIStyle btnHome;
 /// <summary>
 /// Each level has five styles: Locked when GetLevelStatus is false, and x0 to x3 for a
 /// GetHorseshoes result of 0 to 3. All are public, so they are serialized and set in the
 /// Inspector.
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
 /// Loaded once in Start and assigned to the global GUI.skin at the top of each Buttons pass, so
 /// the GUI calls below draw with it whatever skin was active before.
 /// </summary>
 GUISkin skin;
 
 /// <summary>
 /// These sizes are read from Screen on each GUI pass, so they follow a resolution change.
 /// </summary>
 float ButtonWidth;
 float ButtonHeight;
 
 /// <summary>
 /// Level buttons take ButtonLevelWidth as their width and ButtonLevelWidth * 1.1 as their height,
 /// so both sides scale with screen width alone.
 /// </summary>
 float ButtonLevelWidth;
 float ButtonLevelHeight;
 
 // Use this for initialization
 void Start () {
     // The as cast leaves skin null when no GUISkin named ButtonSkin exists under a Resources
     // folder.
     skin = Resources.Load("ButtonSkin") as GUISkin;
     //Check if the Music is ON if it is play the menu music
     if (SettingsMenu.blnMusicOn == false)
     {
       // GameObject.Find returns null when no active object is named MenuMusic, so this scene
       // depends on one existing; the object is looked up afresh for each use.
       GameObject.Find ("MenuMusic").audio.Stop();
     }
     else if (GameObject.Find ("MenuMusic").audio.isPlaying == false)
     {
       // Play is called only when nothing is playing, so music carried over from MainMenu through
       // DontDestroyOnLoad continues without restarting.
       GameObject.Find ("MenuMusic").audio.Play();		
     }
 }
 
 // Update is called once per frame
 void Update () {
 
 }
 
 void OnGUI() {
     // Unity may call OnGUI several times per frame, once per GUI event such as layout, repaint
     // and mouse input, so every draw and click check runs again on each call.
     Buttons();
 }
 
 void Buttons() {
   GUI.skin = skin;
   // Example on a 1920x1080 screen: ButtonWidth = 240 and ButtonLevelWidth = 1920 / 7.8 ≈ 246.2,
   // so level buttons are about 246.2 wide and 270.8 tall.
   ButtonWidth = Screen.width / 8f;
   ButtonHeight = Screen.height / 5f;
   ButtonLevelWidth = Screen.width / 7.8f;
   ButtonLevelHeight = Screen.height / 4.3f;
      
   // Buttons for the Next Level Scene
   if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.4f, ButtonWidth, ButtonWidth),"",btnNext)) {
     // Application.LoadLevel switches scene by name, so the scene has to be listed in the build
     // settings.
     Application.LoadLevel("DesertMenu");
   }
   
   // Button for the MainMenu
   if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.75f, ButtonWidth, ButtonWidth),"",btnHome)) {
     Application.LoadLevel("MainMenu");
   }
   
   // Levels 1 to 4 share the row at 0.3 of screen height and levels 5 to 8 the row at 0.6, with
   // columns at 0.2, 0.36, 0.52 and 0.68 of width. At 1920 wide the columns start 307.2 apart,
   // leaving about 61 pixels between the 246.2-wide buttons.
   Level1();
   Level2();
   Level3();
   Level4();
   Level5();
   Level6();
   Level7();
   Level8();
 }
 
 // Check level status then set look of button with the amout of horseshoes / ignore or press button for the level
 void Level1() 
 {
   // A clickable style is drawn only when GetLevelStatus(1,1) is true. A horseshoe count outside 0
   // to 3 matches no case, so nothing is drawn in this slot.
   if( Data.GetLevelStatus(1,1) == true ) {
     switch (Data.GetHorseshoes(1,1)) {
       case 0 :
          // All four cases share one Rect; only the style, and so the horseshoe image, differs
          // between them.
          if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel1x0)) {
             // Level 1 loads Story01, while levels 2 to 8 load Jungle02 to Jungle08.
             Application.LoadLevel("Story01");
          }
          break;
       case 1 :
          if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel1x1)) {
             Application.LoadLevel("Story01");
          }
          break;
       case 2 :
          if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel1x2)) {
             Application.LoadLevel("Story01");
          }
          break;
       case 3 :
          if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel1x3)) {
             Application.LoadLevel("Story01");
          }
          break;
     }
   }
   else {
     // The locked button is still drawn through GUI.Button so it renders with the skin, but its
     // return value is dropped, so clicking it does nothing.
     GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel1Locked);
   }
 }
 
 // Check level status then set look of button with the amout of horseshoes / ignore or press button for the level
 void Level2() 
 {
   // Same flow as Level1 in the second column; on the example screen the top-left corner is
   // (691.2, 324).
   if( Data.GetLevelStatus(1,2) == true ) {
     switch (Data.GetHorseshoes(1,2)) {
       case 0 :
          if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel2x0)) {
             Application.LoadLevel("Jungle02");
          }
          break;
       case 1 :
          if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel2x1)) {
             Application.LoadLevel("Jungle02");
          }
          break;
       case 2 :
          if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel2x2)) {
             Application.LoadLevel("Jungle02");
          }
          break;
       case 3 :
          if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel2x3)) {
             Application.LoadLevel("Jungle02");
          }
          break;
     }
   }
   else {
 	// Locked: drawn in place, with the click ignored.
 	GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel2Locked);
   }
 }
 
 // Check level status then set look of button with the amout of horseshoes / ignore or press button for the level
 void Level3() 
 {
   // Third column of the top row, at (998.4, 324) on the example screen.
   if( Data.GetLevelStatus(1,3) == true ) {
     switch (Data.GetHorseshoes(1,3)) {
       case 0 :
          if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel3x0)) {
             Application.LoadLevel("Jungle03");
          }
          break;
       case 1 :
          if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel3x1)) {
             Application.LoadLevel("Jungle03");
          }
          break;
       case 2 :
          if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel3x2)) {
             Application.LoadLevel("Jungle03");
          }
          break;
       case 3 :
          if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel3x3)) {
             Application.LoadLevel("Jungle03");
          }
          break;
     }
   }
   else {
 	GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel3Locked);
   }
 }
 
 // Check level status then set look of button with the amout of horseshoes / ignore or press button for the level
 void Level4() 
 {
   // Fourth column, at (1305.6, 324) on the example screen; its right edge near 1551.8 stays left
   // of the Next button at 1632.
   if( Data.GetLevelStatus(1,4) == true ) {
     switch (Data.GetHorseshoes(1,4)) {
       case 0 :
          if (GUI.Button(new Rect(Screen.width * 0.68f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel4x0)) {
             Application.LoadLevel("Jungle04");
          }
          break;
       case 1 :
          if (GUI.Button(new Rect(Screen.width * 0.68f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel4x1)) {
             Application.LoadLevel("Jungle04");
          }
          break;
       case 2 :
          if (GUI.Button(new Rect(Screen.width * 0.68f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel4x2)) {
             Application.LoadLevel("Jungle04");
          }
          break;
       case 3 :
          if (GUI.Button(new Rect(Screen.width * 0.68f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel4x3)) {
             Application.LoadLevel("Jungle04");
          }
          break;
     }
   }
   else {
 	GUI.Button(new Rect(Screen.width * 0.68f, Screen.height * 0.3f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel4Locked);
   }
 }
 
 // Check level status then set look of button with the amout of horseshoes / ignore or press button for the level
 void Level5() 
 {
   // First slot of the second row, at (384, 648) on the example screen. Its bottom edge near 918.8
   // stays inside the 1080 height, and Home ends at x 336, to its left.
   if( Data.GetLevelStatus(1,5) == true ) {
     switch (Data.GetHorseshoes(1,5)) {
       case 0 :
          if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel5x0)) {
             Application.LoadLevel("Jungle05");
          }
          break;
       case 1 :
          if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel5x1)) {
             Application.LoadLevel("Jungle05");
          }
          break;
       case 2 :
          if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel5x2)) {
             Application.LoadLevel("Jungle05");
          }
          break;
       case 3 :
          if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel5x3)) {
             Application.LoadLevel("Jungle05");
          }
          break;
     }
   }
   else {
     GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel5Locked);
   }
 }
 
 // Check level status then set look of button with the amout of horseshoes / ignore or press button for the level
 void Level6() 
 {
   // Second column of the lower row, at (691.2, 648) on the example screen.
   if( Data.GetLevelStatus(1,6) == true ) {
     switch (Data.GetHorseshoes(1,6)) {
       case 0 :
          if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel6x0)) {
             Application.LoadLevel("Jungle06");
          }
          break;
       case 1 :
          if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel6x1)) {
             Application.LoadLevel("Jungle06");
          }
          break;
       case 2 :
          if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel6x2)) {
             Application.LoadLevel("Jungle06");
          }
          break;
       case 3 :
          if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel6x3)) {
             Application.LoadLevel("Jungle06");
          }
          break;
     }
   }
   else {
 	GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel6Locked);
   }
 }
 
 // Check level status then set look of button with the amout of horseshoes / ignore or press button for the level
 void Level7() 
 {
   // Third column of the lower row, at (998.4, 648) on the example screen.
   if( Data.GetLevelStatus(1,7) == true ) {
     switch (Data.GetHorseshoes(1,7)) {
       case 0 :
          if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel7x0)) {
             Application.LoadLevel("Jungle07");
          }
          break;
       case 1 :
          if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel7x1)) {
             Application.LoadLevel("Jungle07");
          }
          break;
       case 2 :
          if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel7x2)) {
             Application.LoadLevel("Jungle07");
          }
          break;
       case 3 :
          if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel7x3)) {
             Application.LoadLevel("Jungle07");
          }
          break;
     }
   }
   else {
 	GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel7Locked);
   }
 }
 
 // Check level status then set look of button with the amout of horseshoes / ignore or press button for the level
 void Level8() 
 {
   // Last slot, at (1305.6, 648) on the example screen, loading Jungle08 when open.
   if( Data.GetLevelStatus(1,8) == true ) {
     switch (Data.GetHorseshoes(1,8)) {
       case 0 :
          if (GUI.Button(new Rect(Screen.width * 0.68f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel8x0)) {
             Application.LoadLevel("Jungle08");
          }
          break;
       case 1 :
          if (GUI.Button(new Rect(Screen.width * 0.68f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel8x1)) {
             Application.LoadLevel("Jungle08");
          }
          break;
       case 2 :
          if (GUI.Button(new Rect(Screen.width * 0.68f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel8x2)) {
             Application.LoadLevel("Jungle08");
          }
          break;
       case 3 :
          if (GUI.Button(new Rect(Screen.width * 0.68f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel8x3)) {
             Application.LoadLevel("Jungle08");
          }
          break;
     }
   }
   else {
 	GUI.Button(new Rect(Screen.width * 0.68f, Screen.height * 0.6f, ButtonLevelWidth, ButtonLevelWidth * 1.1f),"",btnLevel8Locked);
   }
 }
 
}
