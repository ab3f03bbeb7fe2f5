using UnityEngine;

/// <summary>
/// Title screen. It also prepares saved data and the music object that the other menus rely on.
/// </summary>
public class MainMenu : MonoBehaviour {
 public GUIStyle btnPlay;
 public GUIStyle btnSettings;
 
 GUISkin skin;
 
 public int intSettings;
 
 // The music object kept from the first visit; a later visit drops the scene's own copy.
 static GameObject objMenuMusic;
 
 // Use this for initialization
 void Start () {
     skin = Resources.Load("ButtonSkin") as GUISkin;
     // Prefs are initialised here, before any world menu reads level status or horseshoes.
     Data.InitPlayerPrefs();
     foreach (GameObject obj in FindObjectsOfType(typeof(GameObject)))
     {
       if (objMenuMusic != null && obj != objMenuMusic && obj.name == "MenuMusic") DestroyImmediate(obj);
     }
     
     //Check if the Music is ON if it is play the menu music
     if (SettingsMenu.blnMusicOn == false)
     {
       GameObject.Find ("MenuMusic").audio.Stop();
     }
     else if (GameObject.Find ("MenuMusic").audio.isPlaying == false)
     {
       GameObject.Find ("MenuMusic").audio.Play();		
     }
     // Keeps the music object alive across scene loads so the track does not restart in every
     // menu.
     DontDestroyOnLoad(GameObject.Find("MenuMusic"));
     objMenuMusic = GameObject.Find("MenuMusic");
 }
 
 // Update is called once per frame
 void Update () {
 
 }
 
 void OnGUI() {
     PlayButton();
 }
 
 void PlayButton() 
 {
   float ButtonWidth = Screen.width / 4.8f;
   
   GUI.skin = skin;
   
   // Height is 0.65 of the width; for example an 960 pixel wide screen gives a 200 by 130 button.
   if( GUI.Button(new Rect(Screen.width * 0.395f, Screen.height * 0.69f, ButtonWidth, ButtonWidth * 0.65f),"",btnPlay))
   {
     Application.LoadLevel("JungleMenu");
   }
   if( GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.8f, ButtonWidth/2.4f, ButtonWidth/2.4f),"",btnSettings))
   {
     // Loads a scene by its build index, taken from the inspector, not by name.
     Application.LoadLevel(intSettings);
   }
 }
 
}
