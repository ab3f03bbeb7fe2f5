/*
 * Drives the player character in a 2D Unity level and draws its whole HUD and end-of-level menus.
 * Each frame, Update keeps the player inside the left edge and applies any pending enemy hit; the
 * movement, facing, jump and ground-check methods are public and are not called from this class.
 * OnGUI draws the counters, the on-screen buttons and the pause, failed and complete panels, and
 * it also changes game state: it loads scenes, saves progress and resets the static counters.
 * Static fields shared with other scripts carry hits, shield state, facing, lives and score.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class Horse : MonoBehaviour {
	
	/// <summary>
	/// Filled in Init_Variables from this object's Animator. Its "RUN" and "JUMP" float parameters
	/// are set to 0 or 1 by the movement and ground-check methods.
	/// </summary>
	public Animator anim;
	/// <summary>
	/// Static facing direction: 1 is right, -1 is left. The movement methods write it and HorseFace
	/// turns it into the sign of the x scale.
	/// </summary>
	public static int intHorseFace = 1;

	/// <summary>
	/// The x scale captured at start. HorseFace negates it to mirror the sprite, so a starting
	/// scale of 1.2 becomes -1.2 when facing left.
	/// </summary>
	public float fltHorizontalMovement;
	public float fltJump;
	public float fltFall;
	public bool blnJumping;
	/// <summary>
	/// Refreshed every Update from the transform's y position.
	/// </summary>
	public float fltPositionY;
	public float fltSnakeDelta;
	/// <summary>
	/// World units per second. It is multiplied by Time.deltaTime, so at 60 frames per second each
	/// frame moves about 5/60 ≈ 0.083 units.
	/// </summary>
	public float fltSpeed = 5.0f;
	/// <summary>
	/// Rightward movement stops once x reaches this value, and x at or beyond it shows the
	/// level-complete panel in PausePlay.
	/// </summary>
	public float fltRightLimit;
	/// <summary>
	/// Static flag that another script raises. HitByEnemy consumes it on the next Update and clears
	/// it, so one raise costs exactly one life.
	/// </summary>
	public static bool blnHitByEnemy = false;

	/// <summary>
	/// Static, so it survives scene loads. Start clears it and WaitShield clears it nine seconds
	/// after a shield pickup.
	/// </summary>
	public static bool blnShieldActive = false;
	
	/// <summary>
	/// True while standing on something. HorseJump's raycasts and the Stone collision callbacks
	/// both write it, and the jump code requires it.
	/// </summary>
	public bool blnGrounded = true;

	public GUIStyle btnMoveForward;
	public GUIStyle btnMoveBackward;
	public GUIStyle btnJump;
	public GUIStyle btnPause;
	public GUIStyle btnPlay;
	public GUIStyle btnReplay;
	public GUIStyle btnHome;
	public GUIStyle btnLevels;
	public GUIStyle btnNextLevel;

	/// <summary>
	/// One image for each horseshoe count from 0 to 3. DisplayHorseshoes picks one by
	/// Score.intHorseshoe, and any other count draws nothing.
	/// </summary>
	public GUIStyle imgHorseshoeX0;
	public GUIStyle imgHorseshoeX1;
	public GUIStyle imgHorseshoeX2;
	public GUIStyle imgHorseshoeX3;
	public GUIStyle imgLivesX0;
	public GUIStyle imgLivesX1;
	public GUIStyle imgLivesX2;
	public GUIStyle imgLivesX3;
	public GUIStyle imgGamePaused;
	public GUIStyle imgLevelComplete;
	public GUIStyle imgLevelFailed;
	public GUIStyle imgCoin;
	public GUIStyle imgPitaya;

	/// <summary>
	/// Scene indexes passed to Application.LoadLevel by the restart, home, level-select and
	/// next-level buttons.
	/// </summary>
	public int intRestart;
	public int intHome;
	public int intLevels;
	public int intNextLevel;
	/// <summary>
	/// World and level numbers used to save horseshoes and unlock the next level. Level 8 is
	/// finished by defeating the boss rather than by reaching fltRightLimit.
	/// </summary>
	public int intCurrWorld;
	public int intCurrLevel;

	private GUISkin skin;

	/// <summary>
	/// Touch latches kept between frames. HorseMoveButtons sets and clears them from touch phases
	/// and moves the player while they are set.
	/// </summary>
	public bool blnfrwdPress = false;
	public bool blnjumpPress = false;
	public bool blnbkwdPress = false;

	/// <summary>
	/// Makes the horseshoe save happen once per scene instance, even though OnGUI redraws the
	/// complete panel many times.
	/// </summary>
	private bool blnSaveHorseshoe = false;
	
	public AudioSource AudioJump;
	public AudioSource AudioAmmo;
	public AudioSource AudioCoin;
	public AudioSource AudioFall;

	/// <summary>
	/// Counts level-complete passes up to a cap of 2. The fullscreen ad call fires only on the pass
	/// where it becomes 1, so it runs once per scene.
	/// </summary>
	private int intShowAd = 0;

	/// <summary>
	/// Media IDs keyed by platform name, handed to RevMob.Start in Awake.
	/// </summary>
	private static readonly Dictionary<String, String> REVMOB_APP_IDS = new Dictionary<String, String>() {
		{ "Android", "copy your Android RevMob Media ID here" },
		{ "IOS", "copy your iOS RevMob Media ID here" }
	};
	
	private RevMob revmob;

	void Awake() {
		// Runs in Awake so the revmob instance exists before any OnGUI pass can call
		// ShowFullscreen on it.
		revmob = RevMob.Start(REVMOB_APP_IDS, "LevelComplete");
	}

	// Use this for initialization
	void Start () {
	
		Init_Variables();

		// Layer collision settings are global and outlive a scene load. A reload also destroys any
		// pending WaitEnemy, so without this reset layers 8 and 12 could stay non-colliding.
		Physics2D.IgnoreLayerCollision(8, 12, false);

		// Static fields are not reset when a scene loads, so the shield flag is cleared here
		// explicitly.
		blnShieldActive = false;

		// The skin is assigned to GUI.skin in PausePlay and MovePlayer before their buttons are
		// drawn.
		skin = Resources.Load("ButtonSkin") as GUISkin;

		if(GameObject.Find("MenuMusic") != null)
		{
			GameObject.Find("MenuMusic").audio.Stop();
		}
	
	}
	
	void Init_Variables () {
	
		anim = GetComponent<Animator>();
	
		// Saved once so HorseFace can mirror the sprite by flipping the sign of this value,
		// without compounding repeated flips.
		fltHorizontalMovement = transform.localScale.x;

		fltJump = 3.0f;
		fltFall = 6.0f;
		blnJumping = false;

		fltPositionY = transform.position.y;

		fltSnakeDelta = 0.882113f;
	
	}

	// Update is called once per frame
	void Update () {

		// Clamps x before the hit check so the player never rests left of -4.4.
		HorseLeftLimit();

		fltPositionY = transform.position.y;

		HitByEnemy();

	}
	
	void HitByEnemy() {

		// Spends one life, attaches a hit effect that follows the player, and turns off collisions
		// between layers 8 and 12 for two seconds through WaitEnemy. Clearing the flag last keeps
		// the hit from repeating next frame.
		if(blnHitByEnemy) {

			Lives.intLives-=1;

			GameObject copyPlayerHit = Instantiate(Resources.Load("PlayerHit")) as GameObject;
			copyPlayerHit.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			// Parenting to the player makes the hit effect move with the horse.
			copyPlayerHit.transform.parent = transform;

			Physics2D.IgnoreLayerCollision(8, 12, true);

			StartCoroutine(WaitEnemy());
			
			blnHitByEnemy = false;
			
		}

	}

	void OnCollisionEnter2D(Collision2D coll) {

		// Only the pickup sounds depend on the sound setting. The shield pickup below runs whether
		// or not sound is on.
		if(SettingsMenu.blnSoundOn) {

			if (coll.gameObject.tag == "Coin") {
			
				AudioCoin.Play();
			
			}

			if (coll.gameObject.tag == "StaticAmmo") {
				
				AudioAmmo.Play();
				
			}

		}

		if (coll.gameObject.tag == "Shield") {

			// The grab effect is placed at the player but not parented, so it stays where the
			// pickup happened, while the shield copy below is parented and follows the player.
			GameObject copyShieldGrab = Instantiate(Resources.Load("ShieldGrab")) as GameObject;
			copyShieldGrab.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
						
			GameObject copyShield = Instantiate(Resources.Load("Shield")) as GameObject;
			copyShield.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			copyShield.transform.parent = transform;

			// Each pickup starts its own nine-second timer, so picking up a second shield early
			// lets the first timer clear the flag sooner.
			StartCoroutine(WaitShield());

		}

	}

	IEnumerator WaitShield () {

		yield return new WaitForSeconds(9.0f);

		blnShieldActive = false;

	}

	IEnumerator WaitEnemy () {

		yield return new WaitForSeconds(2.0f);

		// Restores the collisions that HitByEnemy turned off, two seconds after the hit.
		Physics2D.IgnoreLayerCollision(8, 12, false);

	}

	IEnumerator WaitButtons () {
		
		yield return new WaitForSeconds(2.0f);

	}
	
	/// <summary>
	/// Keyboard movement. It moves only while y is above -4.5, the height below which the player
	/// counts as fallen, and only while x is below fltRightLimit. Releasing either arrow sets "RUN"
	/// back to 0.
	/// </summary>
	public void HorseMoveKeys() {

		if(Input.GetKey (KeyCode.RightArrow)) {

			if(this.transform.position.y > -4.5f)
			{

				if(this.transform.position.x < fltRightLimit) {

					anim.SetFloat("RUN", 1.0f);

					// Movement goes straight through the transform, not the rigidbody, so it is
					// frame-rate independent only through Time.deltaTime.
					transform.position += new Vector3(fltSpeed *  Time.deltaTime, 0, 0);

					intHorseFace = 1;

				}

			}

		} if(Input.GetKeyUp (KeyCode.RightArrow)) {
			
			anim.SetFloat("RUN", 0.0f);			
		
		}

		if(Input.GetKey (KeyCode.LeftArrow)) {
			
			if(this.transform.position.y > -4.5f)
			{
				
				if(this.transform.position.x < fltRightLimit) {
					
					anim.SetFloat("RUN", 1.0f);
					
					// The left arrow uses the same y and fltRightLimit checks as the right arrow.
					// The left edge is enforced separately by HorseLeftLimit in Update.
					transform.position += new Vector3(fltSpeed * -1 * Time.deltaTime, 0, 0);
					
					intHorseFace = -1;				

				}
				
			}
			
		} if(Input.GetKeyUp (KeyCode.LeftArrow)) {
			
			anim.SetFloat("RUN", 0.0f);			
			
		}

	}

	public void HorseMoveButtons() {

		// Touch rects use screen coordinates with y measured from the bottom, so a y of 0.02 of
		// the height places them near the bottom, under the buttons MovePlayer draws at 0.84 of
		// the height measured from the top.
		float fltBtnMoveWidth = Screen.width/13.2f;
		float fltBtnMoveHeight = Screen.height/6.0f;

		Rect rectMoveForward = new Rect(Screen.width * 0.15f, Screen.height *  0.02f,fltBtnMoveWidth,fltBtnMoveHeight);
		Rect rectMoveBackward = new Rect(Screen.width * 0.05f, Screen.height *  0.02f,fltBtnMoveWidth,fltBtnMoveHeight);
		Rect rectJump = new Rect(Screen.width * 0.87f, Screen.height *  0.02f,fltBtnMoveWidth,fltBtnMoveHeight);

		// With no touches nothing runs, so the latches keep their last values and no movement or
		// animation change happens.
		if (Input.touchCount > 0) {

			foreach(Touch touch in Input.touches)
			{

				// Forward and backward latch on TouchPhase.Began and release on Ended, but only
				// while the touch is inside the button rect. A finger that slides off every button
				// releases both.
				if (rectMoveForward.Contains(touch.position)) 
				{ 

					if(touch.phase == TouchPhase.Ended)
					{

						blnfrwdPress = false;

					}

					else if(touch.phase == TouchPhase.Began)
					{
						
						blnfrwdPress = true;
						
					}
								
				}

				if (rectMoveBackward.Contains(touch.position)) 
				{ 
					
					if(touch.phase == TouchPhase.Ended)
					{
						
						blnbkwdPress = false;
						
					}
					
					else if(touch.phase == TouchPhase.Began)
					{
						
						blnbkwdPress = true;
						
					}
					
				}

				// A Moved touch outside all three rects drops both direction latches. Being inside
				// the jump rect counts as on a button, so the latches survive there.
				if(touch.phase == TouchPhase.Moved && !rectMoveForward.Contains(touch.position) && !rectMoveBackward.Contains(touch.position) && !rectJump.Contains(touch.position))
				{
					blnfrwdPress = false;
					blnbkwdPress = false;
				}

				if (rectJump.Contains(touch.position)) 
				{ 
					
					// The jump latch is true only on the touch's Began frame, and any other phase
					// inside the rect clears it, so holding the button jumps once.
					if(touch.phase == TouchPhase.Began)
					{
						
						blnjumpPress = true;
						
					}

					else
					{

						blnjumpPress = false;

					}
					
				}

			}

			if(blnfrwdPress) {
				
				if(this.transform.position.y > -4.5f)
				{
					
					if(this.transform.position.x < fltRightLimit) {
						
						anim.SetFloat("RUN", 1.0f);
						
						transform.position += new Vector3(fltSpeed *  Time.deltaTime, 0, 0);
						
						intHorseFace = 1;
						
					}
					
				}
				
			} if(! blnfrwdPress) {
				
				anim.SetFloat("RUN", 0.0f);			
				
			}
			
			// Backward movement has the same y and limit checks as forward, folded into one
			// condition.
			if(blnbkwdPress && this.transform.position.y > -4.5f && this.transform.position.x < fltRightLimit) {
				
				anim.SetFloat("RUN", 1.0f);
				
				transform.position += new Vector3(fltSpeed * -1 * Time.deltaTime, 0, 0);
				
				intHorseFace = -1;				
				
			} else if(! blnfrwdPress) {
				
				anim.SetFloat("RUN", 0.0f);			
				
			}
			
			if(blnjumpPress) {
				
				if(this.transform.position.y > -4.5f && blnGrounded)
				{
					
					// JUMP
					rigidbody2D.AddForce(new Vector2(0, 750));
					
					if(SettingsMenu.blnSoundOn) AudioJump.Play();
					
					// JUMP 
					
				}
				
			}
		
		}

	}

	public void HorseFace() {

		// Values other than 1 and -1 leave the scale unchanged.
		if(intHorseFace == -1) {

			transform.localScale = new Vector3(fltHorizontalMovement * -1, transform.localScale.y, transform.localScale.z);

		} else if(intHorseFace == 1) {

			transform.localScale = new Vector3(fltHorizontalMovement, transform.localScale.y, transform.localScale.z);

		}

	}

	public void HorseJumpKeys() {

		// A jump needs the player above the fall height and grounded when Space goes down. The
		// impulse matches the touch jump.
		if(this.transform.position.y > -4.5f && blnGrounded) {
			
			// JUMP
			
			if(Input.GetKeyDown(KeyCode.Space)) {
			
			rigidbody2D.AddForce(new Vector2(0, 750));
			
			if(SettingsMenu.blnSoundOn) AudioJump.Play();

			}
			
			// JUMP 
			
		}

	}

	public void HorseLeftLimit() {

		// A hard clamp: any x below -4.4 is snapped back to -4.4, whatever moved the player there.
		if(this.transform.position.x < -4.4f) {

			transform.position = new Vector3 (-4.4f, transform.position.y, transform.position.z);

		}

	}

	/// <summary>
	/// Ground check using three short downward rays of length 0.15, starting 0.465 below the player
	/// at its centre and 0.38 to each side. The player is grounded if any ray hits a collider
	/// tagged Platform or one of the listed creature tags; each later ray is tested only while
	/// still ungrounded. For example, standing half off a ledge so only the right ray hits
	/// "Platform" still gives true. "JUMP" is then set to 1 in the air and 0 on the ground.
	/// </summary>
	public void HorseJump() {

		Vector2 center = new Vector2 (transform.position.x, transform.position.y - 0.465f);
		Vector2 left = new Vector2 (transform.position.x - 0.38f, transform.position.y - 0.465f);
		Vector2 right = new Vector2 (transform.position.x + 0.38f, transform.position.y - 0.465f);
		Vector2 rightUp = new Vector2 (transform.position.x + 0.38f, transform.position.y - 0.4f);
		Vector2 leftUp = new Vector2 (transform.position.x - 0.38f, transform.position.y - 0.4f);

		RaycastHit2D hitCenter = Physics2D.Raycast (center, -Vector2.up, 0.15f);
		RaycastHit2D hitLeft = Physics2D.Raycast (left, -Vector2.up, 0.15f);
		RaycastHit2D hitRight = Physics2D.Raycast (right, -Vector2.up, 0.15f);

		Debug.DrawRay(center, -Vector2.up, Color.red);
		Debug.DrawRay(left, -Vector2.up, Color.red);
		Debug.DrawRay(right, -Vector2.up, Color.red);
		// The two yellow upward rays are drawn for debugging only; no raycast is made from these
		// points.
		Debug.DrawRay(rightUp, Vector2.up, Color.yellow);
		Debug.DrawRay(leftUp, Vector2.up, Color.yellow);

		if (hitCenter.collider != null) {
			
			if (hitCenter.collider.tag == "Platform" || 
			    hitCenter.collider.tag == "Turtle"   || 
			    hitCenter.collider.tag == "Snake"    ||
			    hitCenter.collider.tag == "Kobra"    ||
			    hitCenter.collider.tag == "Monito"   ||
			    hitCenter.collider.tag == "Crab"     ||
			    hitCenter.collider.tag == "Mummy01"  ||
			    hitCenter.collider.tag == "Mummy02") {       
				
				blnGrounded = true;
				
			} else {
				
				blnGrounded = false;
				
			}
			
		} else {
			
			blnGrounded = false;
			
		}
		
		if (! blnGrounded) {
			
			if (hitLeft.collider != null) {
				
				if (hitLeft.collider.tag == "Platform" || 
				    hitLeft.collider.tag == "Turtle"   || 
				    hitLeft.collider.tag == "Snake"    ||
				    hitLeft.collider.tag == "Kobra"    ||
				    hitLeft.collider.tag == "Monito"   ||
				    hitLeft.collider.tag == "Crab"     ||
				    hitLeft.collider.tag == "Mummy01"  ||
				    hitLeft.collider.tag == "Mummy02") {       
					
					blnGrounded = true;
					
				} else {
					
					blnGrounded = false;
					
				}
				
			} else {
				
				blnGrounded = false;
				
			}
			
		}
		
		if (! blnGrounded) {
			
			if (hitRight.collider != null) {
				if (hitRight.collider.tag == "Platform" || 
				    hitRight.collider.tag == "Turtle"   || 
				    hitRight.collider.tag == "Snake"    ||
				    hitRight.collider.tag == "Kobra"    ||
				    hitRight.collider.tag == "Monito"   ||
				    hitRight.collider.tag == "Crab"     ||
				    hitRight.collider.tag == "Mummy01"  ||
				    hitRight.collider.tag == "Mummy02") {       
					
					blnGrounded = true;
					
				} else {
					
					blnGrounded = false;
					
				}
				
			} else {
				
				blnGrounded = false;
				
			}
			
		}
		

		if (! blnGrounded) {
			
			anim.SetFloat("JUMP", 1.0f);	
	
		} else {

			anim.SetFloat("JUMP", 0.0f);			
			
		}
		

	}

	/// <summary>
	/// Stone is not among HorseJump's tags, so standing on stone is tracked through contact
	/// instead: grounded while touching it, ungrounded on leaving it.
	/// </summary>
	void OnCollisionStay2D (Collision2D coll) {

		if (coll.gameObject.tag == "Stone") {
			
			Debug.Log ("OnCollisionStay");
			
			blnGrounded = true;
			
		}

	}

	void OnCollisionExit2D (Collision2D coll) {

		if (coll.gameObject.tag == "Stone") {
			
			Debug.Log ("OnCollisionExit");
			
			blnGrounded = false;
			
		}

	}

	/// <summary>
	/// Order matters: each black outline is drawn before its white number so the number lands on
	/// top. MovePlayer and PausePlay come last so the menu panels overlay the HUD.
	/// </summary>
	void OnGUI() {

		DisplayHorseshoes();
		DisplayAmmoOutline();
		DisplayAmmo();
		DisplayLives();
		DisplayCoinsOutline();
		DisplayCoins();

		MovePlayer();
		PausePlay();

	}

	void DisplayHorseshoes() {
		
		float fltImgWidth = Screen.width/4.8f;
		if(Score.intHorseshoe == 0) {
			
			GUI.Box(new Rect(Screen.width *  0.24f, Screen.height *  0.01f,fltImgWidth ,fltImgWidth * 0.40f), "", imgHorseshoeX0);
			
		} else if(Score.intHorseshoe == 1) {
			
			GUI.Box(new Rect(Screen.width *  0.24f, Screen.height *  0.01f,fltImgWidth ,fltImgWidth * 0.40f), "", imgHorseshoeX1);
			
		} else if(Score.intHorseshoe == 2) {
			
			GUI.Box(new Rect(Screen.width *  0.24f, Screen.height *  0.01f,fltImgWidth ,fltImgWidth * 0.40f), "", imgHorseshoeX2);
			
		} else if(Score.intHorseshoe == 3) {
			
			GUI.Box(new Rect(Screen.width *  0.24f, Screen.height *  0.01f,fltImgWidth ,fltImgWidth * 0.40f), "", imgHorseshoeX3);
			
		}
		
	}
	
	void DisplayLives() {
		
		// Lives above 3 are clamped down here, while drawing. Counts below 0 match no branch and
		// draw no lives image.
		float fltImgWidth = Screen.width/5.3f;
		if(Lives.intLives > 3) {

			Lives.intLives = 3;

		}
		
		if(Lives.intLives == 0) {
			
			GUI.Box(new Rect(Screen.width *  0.02f, Screen.height *  0.01f,fltImgWidth ,fltImgWidth * 0.40f), "", imgLivesX0);
			
		} else if(Lives.intLives == 1) {
			
			GUI.Box(new Rect(Screen.width *  0.02f, Screen.height *  0.01f,fltImgWidth ,fltImgWidth * 0.40f), "", imgLivesX1);
			
		} else if(Lives.intLives == 2) {
			
			GUI.Box(new Rect(Screen.width *  0.02f, Screen.height *  0.01f,fltImgWidth ,fltImgWidth * 0.40f), "", imgLivesX2);
			
		} else if(Lives.intLives == 3) {
			
			GUI.Box(new Rect(Screen.width *  0.02f, Screen.height *  0.01f,fltImgWidth ,fltImgWidth * 0.40f), "", imgLivesX3);
			
		}
		
	}

	void DisplayCoinsOutline() {
		
		float fltLblWidth = Screen.width/5.0f;
		float fltLblHeight = Screen.height/8.0f;
		
		GUIStyle lblCoins = new GUIStyle();
		lblCoins.fontSize = Screen.width/22;
		lblCoins.normal.textColor = Color.black;

		Font itemFont = (Font)Resources.Load("ComputerPack/crystal radio kit", typeof(Font));
		lblCoins.font = itemFont;
		
		// Draws the coin count eight times in black, offset around the white label's position at
		// (0.68, 0.025) by 0.005 of the width and 0.006 of the height. On a 1280-pixel-wide screen
		// that is a 6.4-pixel horizontal offset, which forms an outline.
		GUI.Box(new Rect(Screen.width *  0.685f, Screen.height *  0.025f, fltLblWidth, fltLblHeight), "" + Score.intCoins, lblCoins);
		GUI.Box(new Rect(Screen.width *  0.675f, Screen.height *  0.025f, fltLblWidth, fltLblHeight), "" + Score.intCoins, lblCoins);
		GUI.Box(new Rect(Screen.width *  0.685f, Screen.height *  0.019f, fltLblWidth, fltLblHeight), "" + Score.intCoins, lblCoins);
		
		GUI.Box(new Rect(Screen.width *  0.675f, Screen.height *  0.031f, fltLblWidth, fltLblHeight), "" + Score.intCoins, lblCoins);
		GUI.Box(new Rect(Screen.width *  0.685f, Screen.height *  0.031f, fltLblWidth, fltLblHeight), "" + Score.intCoins, lblCoins);
		
		GUI.Box(new Rect(Screen.width *  0.675f, Screen.height *  0.019f, fltLblWidth, fltLblHeight), "" + Score.intCoins, lblCoins);
		
		GUI.Box(new Rect(Screen.width *  0.68f, Screen.height *  0.031f, fltLblWidth, fltLblHeight), "" + Score.intCoins, lblCoins);
		GUI.Box(new Rect(Screen.width *  0.68f, Screen.height *  0.019f, fltLblWidth, fltLblHeight), "" + Score.intCoins, lblCoins);
		
	}
	
	void DisplayCoins() {
		
		float fltLblWidth = Screen.width/5.0f;
		float fltLblHeight = Screen.height/8.0f;
		
		GUIStyle lblCoins = new GUIStyle();
		// The font size scales with width: 1280 / 22 = 58 with integer division.
		lblCoins.fontSize = Screen.width/22;
		lblCoins.normal.textColor = Color.white;

		Font itemFont = (Font)Resources.Load("ComputerPack/crystal radio kit", typeof(Font));
		lblCoins.font = itemFont;
		
		// The coin icon is square, with each side equal to 0.3 × width/5 = 0.06 of the screen
		// width.
		GUI.Box(new Rect(Screen.width *  0.61f, Screen.height *  0.022f, fltLblWidth * 0.3f, fltLblWidth * 0.3f), "", imgCoin);
		GUI.Box(new Rect(Screen.width *  0.68f, Screen.height *  0.025f, fltLblWidth, fltLblHeight), Score.intCoins.ToString(), lblCoins);
		
	}

	void DisplayAmmoOutline() {
		
		float fltLblWidth = Screen.width/5.0f;
		float fltLblHeight = Screen.height/8.0f;
		
		GUIStyle lblAmmo = new GUIStyle();
		lblAmmo.fontSize = Screen.width/22;
		lblAmmo.normal.textColor = Color.black;

		Font itemFont = (Font)Resources.Load("ComputerPack/crystal radio kit", typeof(Font));
		lblAmmo.font = itemFont;
		
		// The same eight-copy black outline as the coins, centred on the ammo label's position at
		// (0.82, 0.025).
		GUI.Box(new Rect(Screen.width *  0.825f, Screen.height *  0.025f, fltLblWidth, fltLblHeight), "" + Score.intAmmo, lblAmmo);
		GUI.Box(new Rect(Screen.width *  0.815f, Screen.height *  0.025f, fltLblWidth, fltLblHeight), "" + Score.intAmmo, lblAmmo);
		GUI.Box(new Rect(Screen.width *  0.825f, Screen.height *  0.019f, fltLblWidth, fltLblHeight), "" + Score.intAmmo, lblAmmo);
		
		GUI.Box(new Rect(Screen.width *  0.815f, Screen.height *  0.031f, fltLblWidth, fltLblHeight), "" + Score.intAmmo, lblAmmo);
		GUI.Box(new Rect(Screen.width *  0.825f, Screen.height *  0.031f, fltLblWidth, fltLblHeight), "" + Score.intAmmo, lblAmmo);
		
		GUI.Box(new Rect(Screen.width *  0.815f, Screen.height *  0.019f, fltLblWidth, fltLblHeight), "" + Score.intAmmo, lblAmmo);
		
		GUI.Box(new Rect(Screen.width *  0.82f, Screen.height *  0.031f, fltLblWidth, fltLblHeight), "" + Score.intAmmo, lblAmmo);
		GUI.Box(new Rect(Screen.width *  0.82f, Screen.height *  0.019f, fltLblWidth, fltLblHeight), "" + Score.intAmmo, lblAmmo);
		
	}
	
	void DisplayAmmo() {
		
		float fltLblWidth = Screen.width/5.0f;
		float fltLblHeight = Screen.height/8.0f;
		
		GUIStyle lblAmmo = new GUIStyle();
		lblAmmo.fontSize = Screen.width/22;
		lblAmmo.normal.textColor = Color.white;

		Font itemFont = (Font)Resources.Load("ComputerPack/crystal radio kit", typeof(Font));
		lblAmmo.font = itemFont;
		
		GUI.Box(new Rect(Screen.width *  0.755f, Screen.height *  0.02f, fltLblWidth * 0.3f, fltLblWidth * 0.32f), "", imgPitaya);
		GUI.Box(new Rect(Screen.width *  0.82f, Screen.height *  0.025f, fltLblWidth, fltLblHeight), Score.intAmmo.ToString(), lblAmmo);
		
	}

	void PausePlay() {

		float fltImgPlayWidth = Screen.width/16.0f;

		float fltImgWidth = Screen.width/8.85f;
		float fltLblWidth = Screen.width/1.5f;

		GUI.skin = skin;
		
		// Pausing is accepted only while above the fall height, so the game cannot be paused
		// during a fall. The panel's play button calls the same GamePause.Pause.
		if (GUI.Button (new Rect( Screen.width * 0.91f, Screen.height *  0.03f,fltImgPlayWidth,fltImgPlayWidth), "", btnPause)) {

			if(this.transform.position.y > -4.5f)
			{
				GamePause.Pause();
			}

		}

		if(GamePause.blnPause) {
			
			if(this.transform.position.y > -4.5f)
			{
				
				GUI.Box(new Rect(Screen.width *  0.165f, Screen.height *  0.18f,fltLblWidth ,fltLblWidth * 0.25f), "", imgGamePaused);
				
				if (GUI.Button (new Rect(Screen.width * 0.22f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnPlay)) {
					
					GamePause.Pause();
					
				}
				
				if (GUI.Button (new Rect(Screen.width * 0.37f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnReplay)) {
					
					// Static counters outlive the scene load, so each navigation button resets
					// horseshoes, lives and boss lives itself. The paused panel's buttons also
					// call GamePause.Pause again.
					Score.intHorseshoe = 0;
					
					Application.LoadLevel(intRestart);
					
					Lives.intLives = 3;
					
					DestroyBoss.intLives = 4;
					
					GamePause.Pause();
					
				}
				
				if (GUI.Button (new Rect(Screen.width * 0.52f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnLevels)) {
					
					Score.intHorseshoe = 0;
					
					Application.LoadLevel(intLevels);
					
					Lives.intLives = 3;
					
					DestroyBoss.intLives = 4;
					
					GamePause.Pause();
					
				}

				if (GUI.Button (new Rect(Screen.width * 0.67f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnHome)) {

					Score.intHorseshoe = 0;

					Application.LoadLevel(intHome);

					Lives.intLives = 3;

					DestroyBoss.intLives = 4;

					GamePause.Pause();
					
				}

			}
			
		}

		// The failed panel appears after a long fall or at zero lives. Pinning y at -60.6 keeps
		// the y < -60.5 test true on every later pass, so the panel stays up and the player stops
		// falling further.
		if ((this.transform.position.y < -60.5f) || Lives.intLives == 0) {
			
			this.transform.position = new Vector3(this.transform.position.x, -60.6f, this.transform.position.z);
			
			GUI.Box(new Rect(Screen.width *  0.165f, Screen.height *  0.18f,fltLblWidth ,fltLblWidth * 0.25f), "", imgLevelFailed);
			
			if (GUI.Button (new Rect(Screen.width * 0.295f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnReplay)) {
				
				Score.intHorseshoe = 0;
				
				Application.LoadLevel(intRestart);
				
				Lives.intLives = 3;
				
				DestroyBoss.intLives = 4;
				
			}
			
			if (GUI.Button (new Rect(Screen.width * 0.445f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnLevels)) {
				
				Score.intHorseshoe = 0;
				
				Application.LoadLevel(intLevels);
				
				Lives.intLives = 3;
				
				DestroyBoss.intLives = 4;
				
			}
			
			if (GUI.Button (new Rect(Screen.width * 0.595f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnHome)) {

				Score.intHorseshoe = 0;

				Application.LoadLevel(intHome);	
				
				Lives.intLives = 3;
				
				DestroyBoss.intLives = 4;	
				
			}
			
			
			
		}

		// The band from -4.5 to -5.5 is where the player has just dropped below the playfield. The
		// fall sound starts there unless it is already playing.
		if(this.transform.position.y < -4.5f) {

			// Plays the fall sound only once the player is below -4.5 and still above -5.5.
			// Because of the isPlaying check, the overlapping OnGUI passes in that band start it
			// once.
			if(this.transform.position.y > -5.5f) {

				if(SettingsMenu.blnSoundOn && !AudioFall.isPlaying) {

					AudioFall.Play();

				}

			}

		}

		// Level complete for ordinary levels. The boss level 8 is handled in the separate check at
		// the end of this method.
		if(this.transform.position.x >= fltRightLimit) {
			
			if(this.transform.position.y > -4.5f && intCurrLevel != 8)
			{

			if(intShowAd < 2) {
				intShowAd++;
			}
			
			// intShowAd reaches 1 on the first pass and then 2, where it stays, so the fullscreen
			// ad is requested once.
			if(intShowAd == 1) {
				revmob.ShowFullscreen();
			}

				GUI.Box(new Rect(Screen.width *  0.165f, Screen.height *  0.18f,fltLblWidth ,fltLblWidth * 0.25f), "", imgLevelComplete);

				if(! blnSaveHorseshoe) {

					Data.SetHorseshoes(intCurrWorld, intCurrLevel, Score.intHorseshoe);

					blnSaveHorseshoe = true;

				}

				// Unlocks the next level, or level 1 of the next world after level 8, except after
				// world 5 level 8. For example, world 2 level 3 unlocks (2, 4). This call repeats
				// on every OnGUI pass while the panel is shown.
				if(intCurrWorld != 5 || intCurrLevel != 8) {
					
					if(intCurrLevel < 8) {
						
						Data.SetLevelStatus(intCurrWorld, intCurrLevel + 1, true);
						
					} else {
						
						Data.SetLevelStatus(intCurrWorld + 1, 1, true);
						
					}
					
				}

				// Keeps x beyond fltRightLimit, so this panel stays up and the movement methods' x
				// < fltRightLimit check stops further movement.
				this.transform.position = new Vector3(fltRightLimit + 0.3f, this.transform.position.y, this.transform.position.z);
				
				if (GUI.Button (new Rect(Screen.width * 0.22f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnNextLevel)) {
					
					Score.intHorseshoe = 0;
					
					Application.LoadLevel(intNextLevel);
					
					Lives.intLives = 3;
					
					DestroyBoss.intLives = 4;
					
				}
				
				if (GUI.Button (new Rect(Screen.width * 0.37f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnReplay)) {
					
					Score.intHorseshoe = 0;
					
					Application.LoadLevel(intRestart);

					Lives.intLives = 3;

					DestroyBoss.intLives = 4;
					
				}
				
				if (GUI.Button (new Rect(Screen.width * 0.52f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnLevels)) {
					
					Score.intHorseshoe = 0;
					
					Application.LoadLevel(intLevels);
					
					Lives.intLives = 3;
					
					DestroyBoss.intLives = 4;
					
				}
				
				if (GUI.Button (new Rect(Screen.width * 0.67f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnHome)) {

					Score.intHorseshoe = 0;

					Application.LoadLevel(intHome);	
					
					Lives.intLives = 3;
					
					DestroyBoss.intLives = 4;
					
				}

			}
			
		}

		// The boss level completes when DestroyBoss.intLives reaches 0 while the player is above
		// the fall height. This branch needs level 8, so the unlock below always goes to level 1
		// of the next world, and world 5 unlocks nothing.
		if(this.transform.position.y > -4.5f && DestroyBoss.intLives == 0 && intCurrLevel == 8) {

			if(intShowAd < 2) {
				intShowAd++;
			}
			
			if(intShowAd == 1) {
				revmob.ShowFullscreen();
			}

			GUI.Box(new Rect(Screen.width *  0.165f, Screen.height *  0.18f,fltLblWidth ,fltLblWidth * 0.25f), "", imgLevelComplete);

			if(! blnSaveHorseshoe) {
				
				Data.SetHorseshoes(intCurrWorld, intCurrLevel, Score.intHorseshoe);
				
				blnSaveHorseshoe = true;
				
			}

			if(intCurrWorld != 5 || intCurrLevel != 8) {
				
				if(intCurrLevel < 8) {
					
					Data.SetLevelStatus(intCurrWorld, intCurrLevel + 1, true);
					
				} else {
					
					Data.SetLevelStatus(intCurrWorld + 1, 1, true);
					
				}
				
			}

			if (GUI.Button (new Rect(Screen.width * 0.45f, Screen.height *  0.4f,fltImgWidth,fltImgWidth), "", btnNextLevel)) {
				
				Score.intHorseshoe = 0;
				
				Application.LoadLevel(intNextLevel);
				
				Lives.intLives = 3;
				
				DestroyBoss.intLives = 4;
				
			}

		}

	}
		

	/// <summary>
	/// Draws the on-screen movement and jump buttons only, and their return values are ignored.
	/// On-screen movement comes from HorseMoveButtons' touch rects at the matching screen
	/// positions.
	/// </summary>
	void MovePlayer() {

		float fltBtnMovesWidth = Screen.width/11.0f;

		GUI.skin = skin;

		GUI.RepeatButton(new Rect(Screen.width * 0.14f, Screen.height *  0.84f,fltBtnMovesWidth,fltBtnMovesWidth), "", btnMoveForward);
		GUI.RepeatButton(new Rect(Screen.width * 0.04f, Screen.height *  0.84f,fltBtnMovesWidth,fltBtnMovesWidth), "", btnMoveBackward);
		GUI.Button(new Rect(Screen.width * 0.87f, Screen.height *  0.84f,fltBtnMovesWidth,fltBtnMovesWidth), "", btnJump);

	}

}
