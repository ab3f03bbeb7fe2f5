/*
 * Draws a level-select screen with three navigation buttons and eight level buttons in two rows of
 * four, all positioned and sized as fractions of the current screen. Start loads the shared button
 * skin and brings the menu music in line with the music setting. Every OnGUI pass calls Buttons,
 * which recomputes sizes, draws the navigation buttons and then calls Level1 through Level8. Each
 * level method asks Data whether level (4, n) is open and how many horseshoes it holds, draws the
 * matching style, and loads that level's scene on a click; a locked level's click is ignored.
 */
using UnityEngine;

public class IslandMenu : MonoBehaviour 
    {
    /// <summary>
    /// Inspector-assigned styles: for each level a locked style plus one style per horseshoe count
    /// from 0 to 3, so a level's button shows both its lock state and its progress.
    /// </summary>
    public GUIStyle btnNext, btnPrevious, btnHome, btnLevel1Locked, btnLevel1x0, btnLevel1x1, btnLevel1x2, btnLevel1x3, btnLevel2Locked, btnLevel2x0, btnLevel2x1, btnLevel2x2, btnLevel2x3;
    public GUIStyle btnLevel3Locked, btnLevel3x0, btnLevel3x1, btnLevel3x2, btnLevel3x3, btnLevel4Locked, btnLevel4x0, btnLevel4x1, btnLevel4x2, btnLevel4x3;
    public GUIStyle btnLevel5Locked, btnLevel5x0, btnLevel5x1, btnLevel5x2, btnLevel5x3, btnLevel6Locked, btnLevel6x0, btnLevel6x1, btnLevel6x2, btnLevel6x3;
    public GUIStyle btnLevel7Locked, btnLevel7x0, btnLevel7x1, btnLevel7x2, btnLevel7x3, btnLevel8Locked, btnLevel8x0, btnLevel8x1, btnLevel8x2, btnLevel8x3;
    /// <summary>
    /// Loaded once in Start from a Resources asset named ButtonSkin and applied at the top of every
    /// Buttons pass.
    /// </summary>
    private GUISkin skin;
    /// <summary>
    /// These sizes are computed on each GUI pass, so they follow a resolution change.
    /// </summary>
    private float ButtonWidth;
    private float ButtonHeight;
    /// <summary>
    /// Level buttons are this wide and 1.1 times as tall; at 780 pixels of screen width that gives
    /// 100 by 110.
    /// </summary>
    private float ButtonLevelWidth;
    private float ButtonLevelHeight;

    /// <summary>
    /// Runs once before the first OnGUI pass; both music branches need a scene object named
    /// MenuMusic that carries an AudioSource.
    /// </summary>
    void Start()
        {
        skin = Resources.Load ("ButtonSkin") as GUISkin;

        // With music off the track is stopped; with music on, Play is called only when it is not
        // already playing, since calling Play on a playing source would restart it from the
        // beginning.
        if (!SettingsMenu.blnMusicOn){GameObject.Find("MenuMusic").audio.Stop();}
        else if(!GameObject.Find("MenuMusic").audio.isPlaying){GameObject.Find("MenuMusic").audio.Play();}
        }

    void Update()
        {
        }

    /// <summary>
    /// Unity may call OnGUI several times per frame, once per GUI event such as layout, repaint or
    /// mouse input, so sizing, drawing and click checks all repeat on each call.
    /// </summary>
    void OnGUI()
        {
        Buttons();
        }
    
    
    void Buttons()
        {
        GUI.skin = skin;
        // At 1600 by 900 the navigation buttons come out 200 pixels square, since ButtonWidth is
        // used for both of their sides, and level buttons about 205 wide by 226 tall.
        ButtonWidth = Screen.width/8f;
        ButtonHeight = Screen.height/5f;
        ButtonLevelWidth = Screen.width/7.8f;
        ButtonLevelHeight = Screen.height/4.3f;
        
        // Navigation buttons sit at fixed screen fractions: Next at 85% across and 40% down, so x
        // 1360 and y 360 at 1600 by 900. GUI.Button returns true only on the event that completes
        // a click, so the scene load runs once per click.
        if ( GUI.Button (new Rect (Screen.width*0.85f,Screen.height*0.4f,ButtonWidth,ButtonWidth), string.Empty ,btnNext))
            {
            // Scenes load by name, so each name here must match a scene that is included in the
            // build.
            Application.LoadLevel ("DarkForestMenu");
            }
        
        if ( GUI.Button (new Rect (Screen.width*0.05f,Screen.height*0.4f,ButtonWidth,ButtonWidth), string.Empty,btnPrevious))
            {
            Application.LoadLevel ("SnowMenu");
            }
        
        // Home shares Previous's left edge at 5% but sits at 75% down; at 1600 by 900 it starts at
        // y 675, below Previous's bottom edge at 560.
        if ( GUI.Button (new Rect (Screen.width*0.05f,Screen.height*0.75f,ButtonWidth,ButtonWidth), string.Empty,btnHome))
            {
            Application.LoadLevel ("MainMenu");
            }
        
        // The level grid uses columns at 20%, 36%, 52% and 68% of the width and rows at 30% and
        // 60% of the height. At 1600 by 900 the columns start at x 320, 576, 832 and 1088, leaving
        // about 51 pixels between 205-pixel buttons, and the rows start at y 270 and 540, leaving
        // about 44 pixels below 226-pixel-tall buttons.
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
    /// Draws level (4, 1) in the top-left grid cell. A horseshoe count outside 0 to 3 matches no
    /// case, so no button at all is drawn for this level on that pass.
    /// </summary>
    void Level1()
        {
        if(Data.GetLevelStatus(4,1))
            {
            
            // For example a stored count of 2 selects btnLevel1x2; every case loads Island01, so
            // the count changes only the button's artwork, not where it leads.
            switch(Data.GetHorseshoes(4, 1)) {
                case 0:
                    if(GUI.Button (new Rect(Screen.width*0.2f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel1x0)){
                        Application.LoadLevel ("Island01");
                    }
                    break;
                case 1:
                    if(GUI.Button (new Rect(Screen.width*0.2f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel1x1)){
                        Application.LoadLevel ("Island01");
                    }
                    break;
                case 2:
                    if(GUI.Button (new Rect(Screen.width*0.2f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel1x2)){
                        Application.LoadLevel ("Island01");
                    }
                    break;
                case 3:
                    if(GUI.Button (new Rect(Screen.width*0.2f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel1x3)){
                        Application.LoadLevel ("Island01");
                    }
                    break;
                }
            }
        else
            {
            // The click result is discarded, so pressing a locked level does nothing, yet the
            // button is still drawn at the same rect as the unlocked one, so both states occupy
            // the same spot.
            GUI.Button (new Rect (Screen.width*0.2f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel1Locked);
            }
        }
    
    /// <summary>
    /// Same scheme as Level1 for level (4, 2), one column right at 36% across. All five rects in
    /// each level method share one x and y fraction, and any edit must keep them equal or the
    /// locked and unlocked buttons would appear in different places.
    /// </summary>
    void Level2()
        {
        if(Data.GetLevelStatus(4,2))
            {
            
            switch(Data.GetHorseshoes(4, 2)) {
                case 0:
                    if(GUI.Button (new Rect(Screen.width*0.36f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel2x0)){
                        Application.LoadLevel ("Island02");
                    }
                    break;
                case 1:
                    if(GUI.Button (new Rect(Screen.width*0.36f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel2x1)){
                        Application.LoadLevel ("Island02");
                    }
                    break;
                case 2:
                    if(GUI.Button (new Rect(Screen.width*0.36f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel2x2)){
                        Application.LoadLevel ("Island02");
                    }
                    break;
                case 3:
                    if(GUI.Button (new Rect(Screen.width*0.36f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel2x3)){
                        Application.LoadLevel ("Island02");
                    }
                    break;
                }
            }
        else
            {
            GUI.Button (new Rect (Screen.width*0.36f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel2Locked);
            }
        }
    
    /// <summary>
    /// Level (4, 3), third column at 52% across, still in the top row at 30% down.
    /// </summary>
    void Level3()
        {
        if(Data.GetLevelStatus(4,3))
            {
            
            switch(Data.GetHorseshoes(4, 3)) {
                case 0:
                    if(GUI.Button (new Rect(Screen.width*0.52f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel3x0)){
                        Application.LoadLevel ("Island03");
                    }
                    break;
                case 1:
                    if(GUI.Button (new Rect(Screen.width*0.52f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel3x1)){
                        Application.LoadLevel ("Island03");
                    }
                    break;
                case 2:
                    if(GUI.Button (new Rect(Screen.width*0.52f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel3x2)){
                        Application.LoadLevel ("Island03");
                    }
                    break;
                case 3:
                    if(GUI.Button (new Rect(Screen.width*0.52f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel3x3)){
                        Application.LoadLevel ("Island03");
                    }
                    break;
                }
            }
        else
            {
            GUI.Button (new Rect (Screen.width*0.52f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel3Locked);
            }
        }
    
    /// <summary>
    /// Level (4, 4), rightmost top-row cell at 68% across; its right edge is at about 81% of the
    /// width, left of Next at 85%.
    /// </summary>
    void Level4()
        {
        if(Data.GetLevelStatus(4,4))
            {
            
            switch(Data.GetHorseshoes(4, 4)) {
                case 0:
                    if(GUI.Button (new Rect(Screen.width*0.68f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel4x0)){
                        Application.LoadLevel ("Island04");
                    }
                    break;
                case 1:
                    if(GUI.Button (new Rect(Screen.width*0.68f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel4x1)){
                        Application.LoadLevel ("Island04");
                    }
                    break;
                case 2:
                    if(GUI.Button (new Rect(Screen.width*0.68f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel4x2)){
                        Application.LoadLevel ("Island04");
                    }
                    break;
                case 3:
                    if(GUI.Button (new Rect(Screen.width*0.68f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel4x3)){
                        Application.LoadLevel ("Island04");
                    }
                    break;
                }
            }
        else
            {
            GUI.Button (new Rect (Screen.width*0.68f,Screen.height*0.3f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel4Locked);
            }
        }
    
    /// <summary>
    /// Level (4, 5) opens the second row: same 20% column as Level1 but 60% down, so at 1600 by 900
    /// it starts at y 540.
    /// </summary>
    void Level5()
        {
        if(Data.GetLevelStatus(4,5))
            {
            
            switch(Data.GetHorseshoes(4, 5)) {
                case 0:
                    if(GUI.Button (new Rect(Screen.width*0.2f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel5x0)){
                        Application.LoadLevel ("Island05");
                    }
                    break;
                case 1:
                    if(GUI.Button (new Rect(Screen.width*0.2f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel5x1)){
                        Application.LoadLevel ("Island05");
                    }
                    break;
                case 2:
                    if(GUI.Button (new Rect(Screen.width*0.2f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel5x2)){
                        Application.LoadLevel ("Island05");
                    }
                    break;
                case 3:
                    if(GUI.Button (new Rect(Screen.width*0.2f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel5x3)){
                        Application.LoadLevel ("Island05");
                    }
                    break;
                }
            }
        else
            {
            GUI.Button (new Rect (Screen.width*0.2f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel5Locked);
            }
        }
    
    /// <summary>
    /// Level (4, 6), second column of the bottom row at 36% across.
    /// </summary>
    void Level6()
        {
        if(Data.GetLevelStatus(4,6))
            {
            
            switch(Data.GetHorseshoes(4, 6)) {
                case 0:
                    if(GUI.Button (new Rect(Screen.width*0.36f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel6x0)){
                        Application.LoadLevel ("Island06");
                    }
                    break;
                case 1:
                    if(GUI.Button (new Rect(Screen.width*0.36f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel6x1)){
                        Application.LoadLevel ("Island06");
                    }
                    break;
                case 2:
                    if(GUI.Button (new Rect(Screen.width*0.36f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel6x2)){
                        Application.LoadLevel ("Island06");
                    }
                    break;
                case 3:
                    if(GUI.Button (new Rect(Screen.width*0.36f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel6x3)){
                        Application.LoadLevel ("Island06");
                    }
                    break;
                }
            }
        else
            {
            GUI.Button (new Rect (Screen.width*0.36f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel6Locked);
            }
        }
    
    /// <summary>
    /// Level (4, 7), third column of the bottom row at 52% across.
    /// </summary>
    void Level7()
        {
        if(Data.GetLevelStatus(4,7))
            {
            
            switch(Data.GetHorseshoes(4, 7)) {
                case 0:
                    if(GUI.Button (new Rect(Screen.width*0.52f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel7x0)){
                        Application.LoadLevel ("Island07");
                    }
                    break;
                case 1:
                    if(GUI.Button (new Rect(Screen.width*0.52f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel7x1)){
                        Application.LoadLevel ("Island07");
                    }
                    break;
                case 2:
                    if(GUI.Button (new Rect(Screen.width*0.52f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel7x2)){
                        Application.LoadLevel ("Island07");
                    }
                    break;
                case 3:
                    if(GUI.Button (new Rect(Screen.width*0.52f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel7x3)){
                        Application.LoadLevel ("Island07");
                    }
                    break;
                }
            }
        else
            {
            GUI.Button (new Rect (Screen.width*0.52f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel7Locked);
            }
        }
    
    /// <summary>
    /// Level (4, 8), the bottom-right cell at 68% across and 60% down, e.g. at x 1088 and y 540 on
    /// a 1600 by 900 screen.
    /// </summary>
    void Level8()
        {
        if(Data.GetLevelStatus(4,8))
            {
            
            switch(Data.GetHorseshoes(4, 8)) {
                case 0:
                    if(GUI.Button (new Rect(Screen.width*0.68f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel8x0)){
                        Application.LoadLevel ("Island08");
                    }
                    break;
                case 1:
                    if(GUI.Button (new Rect(Screen.width*0.68f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel8x1)){
                        Application.LoadLevel ("Island08");
                    }
                    break;
                case 2:
                    if(GUI.Button (new Rect(Screen.width*0.68f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel8x2)){
                        Application.LoadLevel ("Island08");
                    }
                    break;
                case 3:
                    if(GUI.Button (new Rect(Screen.width*0.68f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel8x3)){
                        Application.LoadLevel ("Island08");
                    }
                    break;
                }
            }
        else
            {
            // At 1600 by 900 this bottom row ends at about y 766, inside the screen's 900 pixels.
            GUI.Button (new Rect (Screen.width*0.68f,Screen.height*0.6f,ButtonLevelWidth,ButtonLevelWidth*1.1f), string.Empty, btnLevel8Locked);
            }
        }
}
