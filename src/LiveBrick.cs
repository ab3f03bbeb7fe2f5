/*
 * On start, spawns a TacoRespawn prefab 0.4 units below the brick. When an object tagged Horse
 * collides with the brick, it spawns TacoGrab at the brick, destroys the brick and adds one life
 * through Lives.IncLives.
 */
using UnityEngine;
 
public class LiveBrick : MonoBehaviour {
 
 // Use this for initialization
 void Start () {
     GameObject t = Instantiate(Resources.Load("TacoRespawn")) as GameObject; 
     t.transform.position = new Vector3(transform.position.x, transform.position.y - 0.4f ,transform.position.z);
 }
 
 // Update is called once per frame
 void Update () {
 }
 
 void OnCollisionEnter2D(Collision2D coll) {
   if(coll.gameObject.tag == "Horse") {
 
         GameObject t = Instantiate(Resources.Load("TacoGrab")) as GameObject; 
         t.transform.position = new Vector3(transform.position.x, transform.position.y ,transform.position.z);
 
         Destroy(this.gameObject);
         Lives.IncLives();
 
   }
 }
 
}
