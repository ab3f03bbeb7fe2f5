/*
 * Fills the screen with a story image in the imgStory style and draws a square Next button that
 * loads the scene at build index intNextLevel.
 */
using UnityEngine;

public class Story : MonoBehaviour 
{
	
	float ButtonSize;
	
	public GUIStyle btnNext;
	public GUIStyle imgStory;
	
	GUISkin skin;
	
	public int intNextLevel;
	
	void OnGUI () 
	{
		// Image runs first so the button is drawn on top.
		Image ();
		Button ();
	}
	
	void Button ()
	{
		GUI.skin = skin;
		ButtonSize = Screen.width / 7f;
		
		if ( GUI.Button ( new Rect ( (Screen.width * 0.76f), (Screen.height * 0.6f), ButtonSize, ButtonSize ), string.Empty, btnNext ) == true )
		{
			Application.LoadLevel ( intNextLevel );
		}
	
	}
	
	void Image ()
	{
		
		GUI.skin = skin;

		GUI.Box ( new Rect ( 0, 0, Screen.width, Screen.height ), string.Empty, imgStory );
		
	}
	
}
