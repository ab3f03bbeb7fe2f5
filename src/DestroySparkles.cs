using UnityEngine;

public class DestroySparkles : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		if(SettingsMenu.blnSoundOn == true)
			audio.Play();
		
		// Removed after 9 seconds whether or not the sound was played.
		Destroy(gameObject,9);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
