using UnityEngine;

public class RespawnMusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        // Music is handed over only if enabled; the trigger is destroyed either way, so it fires
        // once.
        if (coll.gameObject.tag == "Horse")
        {
            if (SettingsMenu.blnMusicOn)
            {
                CastleManager.blnMusic2On = true;
            }
            Destroy(gameObject);
        }
    }
}
