/*
 * Moves each background layer along x as the main camera moves, scaled by the layer's depth. Each
 * frame it eases toward the target with Lerp, then records the camera position for the next frame.
 */
using UnityEngine;
 
public class Parallaxing : MonoBehaviour {
 
 public Transform[] backgrounds;
 private float[] parallaxScales;
 public float smoothing = 1;
 
 private Transform cam;
 private Vector3 previousCamPos;
 
 void Awake() {
   cam = Camera.main.transform;
 }
 
 void Start () {
   previousCamPos = cam.position;
 
   parallaxScales = new float[backgrounds.Length];
 
   for(int i=0;i<backgrounds.Length;i++) {
     parallaxScales[i] = backgrounds[i].position.z * -1;
   }
 }
 
 void Update () {
   for(int i=0;i<backgrounds.Length;i++) {
 
     // Example: the camera moves +0.1 in x and a layer at z = 10 has scale -10, so parallax = -0.1
     // * -10 = 1.
     float parallax = (previousCamPos.x - cam.position.x) * parallaxScales[i];
 
     float backgroundTargetPosX = backgrounds[i].position.x + parallax;
 
     Vector3 backgroundTargetPos = new Vector3(backgroundTargetPosX, backgrounds[i].position.y, backgrounds[i].position.z);
 
     backgrounds[i].position = Vector3.Lerp(backgrounds[i].position, backgroundTargetPos, smoothing * Time.deltaTime);
 
   }
 
   previousCamPos = cam.position;
 
 }
}
