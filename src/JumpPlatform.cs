/*
 * Passes JumpMagnitude to the entering controller's SetVerticalForce, so changing it in the
 * Inspector changes the launch.
 */
using UnityEngine;

public class JumpPlatform : MonoBehaviour 
    {
    public float JumpMagnitude = 20;
    
    public void ControllerEnter2D( CharacterController2D controller  )
        {
        controller.SetVerticalForce( JumpMagnitude );
        }
}
