/*
 * Moves a 2D player through a CharacterController2D, turning arrow keys and on-screen touch zones
 * into a target horizontal speed, jumps and the Animator's RUN and JUMP values. Each frame Update
 * runs the keyboard pass and then the touch pass, so when touches exist the touch result
 * overwrites the keyboard one. It then eases the controller's horizontal velocity toward the
 * target. Kill and RespawnAt switch collision handling, the collider and IsDead together. Facing
 * is held in the sign of localScale.x and copied into a static flag.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	private Animator anim;
    private CharacterController2D _controller;
    /// <summary>
    /// Target direction for the velocity blend: -1 left, 0 stop, 1 right, scaled by MaxSpeed in
    /// Update.
    /// </summary>
    private float _normalizedHorizontalSpeed;
    public AudioSource AudioJump;
    public AudioSource AudioRun;
    /// <summary>
    /// Touch zone states, set and cleared from touch phases in HorseMoveButtons and kept between
    /// frames.
    /// </summary>
    public bool blnfrwdPress = false;
    public bool blnjumpPress = false;
    public bool blnbkwdPress = false;
    /// <summary>
    /// Static request for one forced jump; Update acts on it and clears it every frame, and Start
    /// resets it.
    /// </summary>
    public static bool blnJumpEnemy = false;
        
	/// <summary>
	/// The blend aims for _normalizedHorizontalSpeed times this value.
	/// </summary>
	public float MaxSpeed = 8;
    /// <summary>
    /// Blend rates: a larger value reaches the target speed sooner; the ground rate applies while
    /// the controller reports grounded.
    /// </summary>
    public float SpeedAccelerationOnGround = 10f;
    public float SpeedAccelerationInAir = 5f;

	/// <summary>
	/// Static, so every instance and other classes share one facing value, refreshed in Awake and
	/// Flip from the scale sign.
	/// </summary>
	public static bool _isFacingRight = false;

    public bool IsDead { get; private set; }

    public void Awake()
    { 
	  anim = GetComponent<Animator>();
      _controller = GetComponent<CharacterController2D>();
	   //initial orientation
      _isFacingRight = transform.localScale.x > 0;
    }

    public void Start()
    { 
        // Static fields outlive a scene, so this keeps a stale request from forcing a jump on the
        // first frame.
        blnJumpEnemy = false;
    }

    public void Update()
    {
        if (!IsDead)
        {
            // Runs after HandleInput, so with touches present its speed and facing win.
            HandleInput();
            HorseMoveButtons();
        }

        // Checked even while dead, then cleared regardless, so each request gives at most one
        // jump.
        if (blnJumpEnemy)
        {
            _controller.Jump();
        }
        blnJumpEnemy = false;

        var movementFactor = _controller.State.IsGrounded ? SpeedAccelerationOnGround : SpeedAccelerationInAir;
        // Example: velocity 0, target 1 * 8, deltaTime 0.02 on the ground gives t = 0.2 and force
        // 1.6; in the air t = 0.1 and force 0.8. While dead, input is skipped, so the last target
        // speed is still used.
        _controller.SetHorizontalForce(Mathf.Lerp(_controller.Velocity.x, _normalizedHorizontalSpeed * MaxSpeed,
                                                  Time.deltaTime * movementFactor));
    }

    public void Kill()
    {
        // Collision handling and the collider go off together; RespawnAt turns both back on.
        _controller.HandleCollisions = false;
        collider2D.enabled = false;
        IsDead = true;
    }

    public void RespawnAt(Transform spawnPoint)
    {
        // A respawn always faces right, flipping only if currently facing left.
        if (!_isFacingRight)
            Flip();
       
        IsDead = false;
        collider2D.enabled = true;
        _controller.HandleCollisions = true;
        transform.position = spawnPoint.position;
    }

    private void HandleInput()
    {
        // Movement needs y above -20.5 and DestroyBoss.intLives above 0; otherwise the last branch
        // stops the player. If both arrows are held, right wins.
        if (Input.GetKey(KeyCode.RightArrow) && transform.position.y > -20.5 && DestroyBoss.intLives > 0)
        {
     
			anim.SetFloat("RUN", 1);
            _normalizedHorizontalSpeed = 1;
            if (!_isFacingRight)
                Flip();
        }
        else if (Input.GetKey(KeyCode.LeftArrow) && transform.position.y > -20.5 && DestroyBoss.intLives > 0)
        {
            
			anim.SetFloat("RUN", 1);
            _normalizedHorizontalSpeed = -1;
            if (_isFacingRight)
                Flip();
        }
        else
        {
            
			anim.SetFloat("RUN", 0);
            _normalizedHorizontalSpeed = 0;
        }

        // Jumps only on the key-down frame and only when the controller allows it; the sound
        // follows the sound setting.
        if (_controller.CanJump && Input.GetKeyDown(KeyCode.Space))
        {
            _controller.Jump();
            if (SettingsMenu.blnSoundOn)
            {
                AudioJump.Play();
            }
        }
		
		
		
		// While CanJump is false this overrides the RUN value set above, so the jump animation
		// shows.
		if(_controller.CanJump == false )
		{
        anim.SetFloat("RUN", 0);
		anim.SetFloat("JUMP", 1);
		}
		else if(_controller.CanJump == true )
		{
		anim.SetFloat("JUMP", 0);
		}
    }

    /// <summary>
    /// Touch zones: the back zone is the left 13.3% of the width, the forward zone starts at 14% and
    /// spans 16.7%, and the jump zone starts at 86% and spans about 14.3%. All cover the half of the
    /// screen nearest y = 0, which is the bottom in touch coordinates.
    /// </summary>
    public void HorseMoveButtons()
    {
        // Example: at 1200 px wide the back zone is 160 px, forward is 200 px from x = 168, and
        // jump is about 171 px from x = 1032.
        float btnWidth = Screen.width / 7.5f;
        float midBtnWidth = Screen.width / 6f;
        float rightBtnWidth = Screen.width / 7f;
        float btnHeight = Screen.height / 2f;

        Rect rectMoveForward = new Rect(Screen.width * 0.14f, Screen.height * 0f, midBtnWidth, btnHeight);
        Rect rectMoveBackward = new Rect(Screen.width * 0f, Screen.height * 0f, btnWidth, btnHeight);
        Rect rectJump = new Rect(Screen.width * 0.86f, Screen.height * 0f, rightBtnWidth, btnHeight);

        // With no touches the flags keep their values and the keyboard result stands.
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                // Began inside a zone presses it and Ended inside it releases it; other phases are
                // handled below.
                if (rectMoveForward.Contains(touch.position))
                {
                    if (touch.phase == TouchPhase.Began)
                    {
                       
                        blnfrwdPress = true;
                    }
                    else if (touch.phase == TouchPhase.Ended)
                    {
                        blnfrwdPress = false;
                    }
                }
                if (rectMoveBackward.Contains(touch.position))
                {
                    if (touch.phase == TouchPhase.Began)
                    {
                      
                        blnbkwdPress = true;
                    }
                    else if (touch.phase == TouchPhase.Ended)
                    {
                        blnbkwdPress = false;
                    }
                }

                // When a finger slides into the back or forward zone that direction takes over;
                // leaving all three zones releases both, while sliding into the jump zone keeps
                // them.
                if (touch.phase == TouchPhase.Moved)
                {
                    if (rectMoveBackward.Contains(touch.position))
                    {
                        blnfrwdPress = false;
                        blnbkwdPress = true;
                    }
                    if (rectMoveForward.Contains(touch.position))
                    {
                        blnbkwdPress = false;
                        blnfrwdPress = true;
                    }
                    if (!rectMoveBackward.Contains(touch.position) && !rectMoveForward.Contains(touch.position) && !rectJump.Contains(touch.position))
                    {
                        blnbkwdPress = false;
                        blnfrwdPress = false;
                    }
                }
               
                // Only the Began frame sets the jump flag; any later phase in the zone clears it,
                // so a held finger gives one jump request.
                if (rectJump.Contains(touch.position))
                  
                {
                 
                        if (touch.phase == TouchPhase.Began)
                    {
                       
                            blnjumpPress = true;
                        }
                        else
                        {
                           
                            blnjumpPress = false;
                        }
                  
                    
                }
            }


            // Forward and backward are applied in turn; if both flags are true the backward block
            // runs last, so the speed ends at -1 facing left.
            if (blnfrwdPress && transform.position.y > -20.5 && DestroyBoss.intLives > 0)
            {
                
                anim.SetFloat("RUN", 1);
                _normalizedHorizontalSpeed = 1;
                if (!_isFacingRight)
                    Flip();
            }
            if(!blnfrwdPress)
            {
                
                anim.SetFloat("RUN", 0);
                _normalizedHorizontalSpeed = 0;
            }
            if (blnbkwdPress && transform.position.y > -20.5 && DestroyBoss.intLives > 0)
            {
               
                anim.SetFloat("RUN", 1);
                _normalizedHorizontalSpeed = -1;
                if (_isFacingRight)
                    Flip();
            }
            else if (!blnfrwdPress)
            {
              
                anim.SetFloat("RUN", 0);
                _normalizedHorizontalSpeed = 0;
            }
            // A touch jump needs the jump flag, y above -20.5 and CanJump.
            if (blnjumpPress && transform.position.y > -20.5 && _controller.CanJump)
            {          
                _controller.Jump();
                if (SettingsMenu.blnSoundOn)
                {
                    AudioJump.Play();
                }
            }
            
        }
       
    }
	
	public void Flip()
	{   
		// Negates scale x to mirror the sprite, then reads the facing back from the new sign.
		transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
        _isFacingRight = transform.localScale.x > 0;
	}
}
