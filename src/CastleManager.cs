using UnityEngine;

/// <summary>
/// Music of the castle level: the level's track plays while music is on, and once RespawnMusic sets
/// blnMusic2On the second track takes over.
/// </summary>
public class CastleManager : MonoBehaviour {

	public static bool blnMusic2On = false;

	public AudioSource AudioMusic1;
	public AudioSource AudioMusic2;

	// Use this for initialization
	void Start () {
		// The flag is static, so each scene starts it again with the first track.
		blnMusic2On = false;

		if(SettingsMenu.blnMusicOn) {
			AudioMusic1.Play();
		}
	}

	// Update is called once per frame
	void Update () {
		if(blnMusic2On && ! AudioMusic2.isPlaying) {
			AudioMusic1.Stop();
			AudioMusic2.Play();
		}
	}
}
