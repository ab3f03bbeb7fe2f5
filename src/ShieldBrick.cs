/*
 * Spawns a ShieldRespawn prefab 0.4 units below itself at start; when an object tagged Horse hits
 * it, it sets the static shield flag and removes itself after 0.1 seconds.
 */
using UnityEngine;

public class ShieldBrick : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameObject go = Instantiate(Resources.Load("ShieldRespawn")) as GameObject;
        go.transform.position = new Vector3(transform.position.x, transform.position.y - 0.4f, transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Horse")
        {
            Horse.blnShieldActive = true;
            Destroy(gameObject,0.1f);
        }
    }
}
