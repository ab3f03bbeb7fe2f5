using UnityEngine;
 
/// <summary>
/// The life count is static, so it persists across scene loads and is shared by every instance.
/// </summary>
public class Lives : MonoBehaviour {
 
 static public int intLives = 3;
 
 static public void DecLive() {
   // Nothing clamps the value at zero.
   intLives -= 1;
 }
 
 static public void IncLives() {
   intLives += 1;
 }
}
