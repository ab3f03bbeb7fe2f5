/*
 * Shows a settings screen with music and sound toggle buttons and a home button, keeping the two
 * choices in static flags that other scripts read. Start and each Update start or stop the object
 * named MenuMusic to match the music flag, so a toggle takes effect on the next frame. OnGUI draws
 * the buttons with a skin loaded from Resources.
 */
using UnityEngine;

public class SettingsMenu : MonoBehaviour {

    /// <summary>
    /// Static so the choices outlive this screen; Player checks the sound flag before playing jump
    /// audio.
    /// </summary>
    public static bool blnMusicOn = true;
    public static bool blnSoundOn = true;

    public GUIStyle btnHome;
    public GUIStyle btnMusicOn;
    public GUIStyle btnMusicOff;
    public GUIStyle btnSoundOn;
    public GUIStyle btnSoundOff;
    private GUISkin skin;

    public int intNextLevel;
    /// <summary>
    /// Set on each GUI pass, so the buttons follow a change of screen width.
    /// </summary>
    float ButtonWidth;

    // Use this for initialization
    void Start()
    {
        skin = Resources.Load("ButtonSkin") as GUISkin;

        if (!blnMusicOn)
        {
            GameObject.Find("MenuMusic").audio.Stop();
        }
        else if (!GameObject.Find("MenuMusic").audio.isPlaying)
        {
            GameObject.Find("MenuMusic").audio.Play();
        }
    }

    // Update is called once per frame
    void Update ()
    {
        if (blnMusicOn)
        {
            if (!GameObject.Find("MenuMusic").audio.isPlaying)
            {
                GameObject.Find("MenuMusic").audio.Play();
            }
        }
        else
        {
            GameObject.Find("MenuMusic").audio.Stop();
        }
    }
    void OnGUI()
    {
        Buttons();
    }

    void Buttons()
    {
        GUI.skin = skin;
        // Example: at 800 px wide this is 100, so each button is a 110 px square.
        ButtonWidth = Screen.width / 8f;

        // Each toggle draws one button whose style shows the current state; a click flips the
        // flag, and the other style appears on the next GUI pass.
        if (blnMusicOn)
        {
            if (GUI.Button(new Rect(Screen.width * .32f, Screen.height * .18f, ButtonWidth * 1.1f, ButtonWidth * 1.1f), string.Empty, btnMusicOn))
            {
                blnMusicOn = false;
            }
        }
        else if (!blnMusicOn)
        {
            if (GUI.Button(new Rect(Screen.width * .32f, Screen.height * .18f, ButtonWidth * 1.1f, ButtonWidth * 1.1f), string.Empty, btnMusicOff))
            {
                blnMusicOn = true;
            }
        }

        if (blnSoundOn)
        {
            if (GUI.Button(new Rect(Screen.width * .55f, Screen.height * .18f, ButtonWidth * 1.1f, ButtonWidth * 1.1f), string.Empty, btnSoundOn))
            {
                blnSoundOn = false;
            }
        }
        else if (!blnSoundOn)
        {
            if (GUI.Button(new Rect(Screen.width * .55f, Screen.height * .18f, ButtonWidth * 1.1f, ButtonWidth * 1.1f), string.Empty, btnSoundOff))
            {
                blnSoundOn = true;
            }
        }

        // GUI y grows downward, so this button sits near the bottom-left; it loads the MainMenu
        // scene.
        if (GUI.Button(new Rect(Screen.width * .05f, Screen.height * .75f, ButtonWidth * 1.1f, ButtonWidth * 1.1f), string.Empty, btnHome))
        {
            Application.LoadLevel("MainMenu");
        }
    }
}
