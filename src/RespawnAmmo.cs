using UnityEngine;

public class RespawnAmmo : MonoBehaviour {

    public GameObject objAmmo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 vec = new Vector3(transform.position.x, transform.position.y , transform.position.z);
        // The find relies on the spawned instance keeping Unity's "(Clone)" name, which limits it
        // to one ammo pickup while ammo is zero.
        if (Score.intAmmo == 0 && GameObject.Find("statichorseammo(Clone)") == null)
        {
            Instantiate(objAmmo, vec, Quaternion.identity);
        }
	}
}
