using UnityEngine;
 
/// <summary>
/// Spiked post that moves down at fltSpeedDown, bounces at the lower limit, and then rises at
/// fltSpeedUp.
/// </summary>
public class PeakPost : MonoBehaviour {
 
 public float fltLimitDown;
 public float fltLimitUp;
 public float fltSpeedDown;
 public float fltSpeedUp;
 private float fltSpeed;
 
 // Use this for initialization
 void Start () {
   // Both speeds are entered as positive values; the down speed is negated here and again at the
   // upper limit.
   fltSpeed = fltSpeedDown * -1;
 }
 
 // Update is called once per frame
 void Update () {
   MovePeakPost();
 }
 
 void MovePeakPost() 
 {
   transform.position += new Vector3(0, fltSpeed * Time.deltaTime, 0);
 
   if( transform.position.y < fltLimitDown ) {
     
     if (SettingsMenu.blnSoundOn == true) 
     {
       // The hit sound plays only on the downward bounce and only when sound is on; it needs an
       // AudioSource on the same object.
       audio.Play();
     }
     
     fltSpeed = fltSpeedUp;
     // Clamping to the limit stops the check from firing again next frame, which would replay the
     // sound.
     transform.position = new Vector3(transform.position.x, fltLimitDown,transform.position.z);
   }
   if( transform.position.y > fltLimitUp ) 
   {
     fltSpeed = fltSpeedDown * -1;
     transform.position = new Vector3(transform.position.x, fltLimitUp ,transform.position.z);
   }
 }
}
