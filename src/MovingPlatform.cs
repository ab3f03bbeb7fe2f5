/*
 * Moves the object back and forth between fixed limits. Each frame it subtracts speed times frame
 * time, and on the axis picked by blnVertical it clamps at a passed limit and flips that axis's
 * speed.
 */
using UnityEngine;
 
public class MovingPlatform : MonoBehaviour {
 
 public bool blnVertical;
 public float fltHorSpeed;
 public float fltVerSpeed;
 public float fltLeftLimit;
 public float fltRightLimit;
 public float fltUpLimit;
 public float fltDownLimit;
 public GameObject objHorseX;
 
 void Start () {
 }
 
 void Update () {
   // Subtraction means a positive fltHorSpeed moves left and a positive fltVerSpeed moves down;
   // both axes move every frame, but only the chosen axis is clamped.
   transform.position -= new Vector3(fltHorSpeed * Time.deltaTime, fltVerSpeed * Time.deltaTime, 0);
 
   if (blnVertical == false) {
       if (transform.position.x < fltLeftLimit) {
         transform.position = new Vector3(fltLeftLimit, transform.position.y, transform.position.z);
         fltHorSpeed = fltHorSpeed * -1;
       }
       if (transform.position.x > fltRightLimit) {
         transform.position = new Vector3(fltRightLimit, transform.position.y, transform.position.z);
         fltHorSpeed = fltHorSpeed * -1;
       }
   }
 
   if (blnVertical == true) {
       if (transform.position.y < fltDownLimit) {
         transform.position = new Vector3(transform.position.x, fltDownLimit, transform.position.z);
         fltVerSpeed = fltVerSpeed * -1;
       }
       if (transform.position.y > fltUpLimit) {
         transform.position = new Vector3(transform.position.x, fltUpLimit, transform.position.z);
         fltVerSpeed = fltVerSpeed * -1;
       }
   }
 }
}
