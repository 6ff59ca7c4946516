using System;
using UnityEngine;
using UnityEngine.UI;

//responable for animation and navigation control of the player character
public class Player : MonoBehaviour {

	//references to joystick gameobject
	protected EasyMobileJoystick joystick;

	//reference to event handler script
	protected EventHandler eventHandler;
	
	//reference to the script for rotating the player
	protected RotatePlayerUpDown rotatePlayer;

	//reference to the character controller
	protected CharacterController controller;

	//reference to the player object in the game
	protected GameObject playerObject;

	//reference to the transform component of the player object
	protected Transform playerTransform;

	//reference to the rigid body component of the player
	protected Rigidbody playerRigidbody;
	
	//reference to the class responsable for animating the player
	protected PlayerAnimation playerAnimation;

	//reference to the class responsable for controlling player health
	protected PlayerHealth playerHealth;

    //player speed whem navigating in the water
    private float swimSpeed;

    //speed of rotation of the player
    private float turnSpeed;

    //vector defining the movement of the player
    private Vector3 moveDirection;

	//vector used to restrict rotation in the Y axis
	private Vector3 restrictedRotationY;

	//vector used to restrict rotation in the X axis
	private Vector3 eulerAngles;

	//flag to identify direction of motion in the +Y or -Y direction
	private bool isVerticalSwim;

	//flag to confirm if player is currently at the ocean surface level
	public bool isOnSurface;

	//flag to represent if the animal is currently attacking its target
	protected bool isAttack;

	//to defne the time when the player stops using the joystick
	private float stopTimeStamp;

	//to define the inertia after removing thumb from joystick
	private float inertiaTimeDuration;

	//to express if player was in motion
	private bool isMoving;

	//references to the water effects of the orca
	protected ParticleSystem surfaceWaterEffect;
	protected ParticleSystem underSurfaceWaterEffect;

    private AttackingPositionController attacking_position_controller;

    public bool onGround = false;

    //joystick input along the horizontal and vertical axes
    private float x;
    private float y;

    //radius of the bite attack
    private float attackRadius;




    //function to initialize player joystick from the scene
    public void InitializeJoystick()
	{
		//initilaize the player joystick variable by gettting it from the gameobject in scene
		joystick = GameObject.FindWithTag ("Joystick").GetComponent<EasyMobileJoystick> ();
	} 

	//function to initialize all script components of the player
	public void InitializeComponents()
	{ 
		//get the reference to the player gameobject
		playerObject = gameObject;

		//get the reference to the transform component of the player
		playerTransform = transform; 

		//get the rigid body component of the player
		playerRigidbody = GetComponent<Rigidbody>();

		//setting the animator component of the player
		playerAnimation = new PlayerAnimation(GetComponent<Animator>());

		//setting the player health
		playerHealth = new PlayerHealth (100);

		//get the reference of the player rotation script
		rotatePlayer = GetComponent<RotatePlayerUpDown> ();

		//setting the player character controller
		controller = GetComponent<CharacterController> ();

        attacking_position_controller = GetComponent<AttackingPositionController>();

        //initilaize the effect references
		// Child names must match exactly, or GetComponent is called on null and throws.
		surfaceWaterEffect =  playerTransform.FindChild("SurfaceWaterEffect").GetComponent<ParticleSystem>();
		underSurfaceWaterEffect = playerTransform.FindChild("UnderSurfaceWaterEffect").GetComponent<ParticleSystem>();
		
		//getting the reference to the script handling time out and player health bar
		eventHandler = GameObject.FindWithTag("Hud").GetComponent<EventHandler>();

        // Resets the shared static flag so a reloaded scene starts alive.
        Variables.isDead = false;
    }

	//function to initilaize all navogation paramters of the player
	public void IntializeParamters(float speed, float turnSpeed)
	{
		//setting the base speeds of the player character
		swimSpeed = speed; 
        this.turnSpeed = turnSpeed;

        //to make player start from below the surface
        isOnSurface = false;

		//setting the paramters for brakign inertia
		inertiaTimeDuration = 4.0f;
	}

	//function to navigate the player character
	public void NavigatePlayer()
	{
		// Navigation runs only while both the health object and the shared Variables.isDead flag
		// say alive, so either one being set stops all input handling.
		if (!playerHealth.getDeathStatus () && !Variables.isDead) {
			// Under water the rigidbody is kinematic, so only CharacterController.Move places the
			// body; at the surface physics acts on it again.
			if (!isOnSurface) {
				playerRigidbody.isKinematic = true;
			} else {
				playerRigidbody.isKinematic = false;
			}
			
			//get the controls input from  the joystick
			ControlsInput ();

			// Dead zone: both axes inside ±0.1 counts as no input. Forward and back need |y| above
			// 0.15, so y between 0.1 and 0.15 moves nothing while x can still turn.
			if (y > -0.1f && y < 0.1f && x > -0.1f && x < 0.1f) {
                SingeltonBase<SoundManager>.Instance.stopRunSound();

                if (Variables.isVerticalNavigation) {
					if (rotatePlayer.Jump) {
						
						playerAnimation.JumpAnimation ();
					} else {
						if (!playerAnimation.CurrentAnimationEquals ("IsLocomotion") && !isAttack) {
							playerAnimation.LocomotionAnimation ();
							
						}
					}
				} else {
					if (rotatePlayer.Jump) {
						
						playerAnimation.JumpAnimation ();
					} else {
						if (!playerAnimation.CurrentAnimationEquals ("IsIdle") && !isAttack) {
							playerAnimation.IdleAnimation ();
							
							// Entering idle stamps the release time; the glide below lasts
							// inertiaTimeDuration past this stamp.
							stopTimeStamp = Time.time;
							moveDirection = new Vector3 (0, 0, 5.0f);
						}
						
					}
				}

				// Glide after release: forward at 1.5 * swimSpeed, e.g. 1.5 * 3.5 = 5.25 units/s.
				// The frame that clears isMoving still moves.
				if (isMoving) {
					
					
					if (Time.time > stopTimeStamp + inertiaTimeDuration) {
						
						isMoving = false;
					}
					// Height is clamped to -2..240 before every move, so each move starts inside
					// that band.
					playerTransform.position = new Vector3 (playerTransform.position.x, Mathf.Clamp (playerTransform.position.y, -2, 240f), playerTransform.position.z);
					underSurfaceWaterEffect.Stop ();
					moveDirection = new Vector3 (0, 0, 1.5f);
					moveDirection = transform.TransformDirection (moveDirection);
					moveDirection *= swimSpeed;
					
					// No glide while the IdleLand animation is current.
					if (!playerAnimation.CurrentAnimationEquals ("IdleLand")) {
						
						controller.Move (moveDirection * Time.deltaTime);
					}
				}

			} else if (y > 0.15f) {
                SingeltonBase<SoundManager>.Instance.playRunSound();

                // The start of a forward swim hands ChangeEmptyBody = false, easing the camera
                // point back to its rest position.
                if (!playerAnimation.CurrentAnimationEquals ("IsLocomotion") && !isAttack) {
					if (!isOnSurface) {

						attacking_position_controller.ChangeEmptyBody = false;
						playerAnimation.LocomotionAnimation ();
						isMoving = true;
						underSurfaceWaterEffect.Play ();
					} else {
						attacking_position_controller.ChangeEmptyBody = false;
						playerAnimation.SurfaceLocomotionAnimation ();
						
						
						isMoving = true;
					}
				}

				if (isOnSurface && !onGround) {
					if (!surfaceWaterEffect.isPlaying && !rotatePlayer.Jump) {
						
						surfaceWaterEffect.Play ();
					}
					// Emission follows the stick, e.g. y = 0.35 gives 4 * ceil(3.5) = 16.
					surfaceWaterEffect.emissionRate = 4 * Mathf.Ceil (y * 10);
				} else {
					surfaceWaterEffect.Stop ();
				}

				playerAnimation.SetLocomotionSpeed (UtilityFunctions.scale (0.1f, 1f, 0.6f, 1, y));
				// While no up/down button is held and no attack runs, the locomotion animation is
				// re-applied every frame.
				if (!rotatePlayer.IsUpBtn && !rotatePlayer.IsDownBtn && !isAttack) {
					if (!isOnSurface) {
						playerAnimation.LocomotionAnimation ();
					} else {
						playerAnimation.SurfaceLocomotionAnimation ();
					}
				}
				playerTransform.position = new Vector3 (playerTransform.position.x, Mathf.Clamp (playerTransform.position.y, -2, 240f), playerTransform.position.z);
				moveDirection = new Vector3 (0, 0, 5.0f);
				
				moveDirection = transform.TransformDirection (moveDirection);
				moveDirection *= swimSpeed;
				// Forward rate is 5 * swimSpeed * |y|; with swimSpeed 3.5 and y = 1 that is 17.5
				// units/s.
				controller.Move (moveDirection * Time.deltaTime * (Mathf.Abs (y)));

			} else if (y < -0.15f) {
				// Bite is also excluded here, so pulling back does not cut a running bite short.
				if (!playerAnimation.CurrentAnimationEquals ("IsLocomotion") && !playerAnimation.CurrentAnimationEquals ("IsBiteAttack") && !isAttack) {
					if (!isOnSurface) {
						playerAnimation.LocomotionAnimation ();
						// Reversing clears isMoving, so releasing the stick after backing up gives
						// no glide.
						isMoving = false;
					} else {
						
						playerAnimation.SurfaceLocomotionAnimation ();
						isMoving = false;
					}
				}
				
				if (isOnSurface) {
					if (!surfaceWaterEffect.isPlaying) {
						
						surfaceWaterEffect.Play ();
					}
					surfaceWaterEffect.emissionRate = 4 * Mathf.Ceil (-y * 10);
				} else {
					surfaceWaterEffect.Stop ();
				}
				
				playerAnimation.SetLocomotionSpeed (UtilityFunctions.scale (-1, -0.1f, 0, 0.4f, y));
				playerTransform.position = new Vector3 (playerTransform.position.x, Mathf.Clamp (playerTransform.position.y, -2, 240f), playerTransform.position.z);
				moveDirection = new Vector3 (0, 0, 2.5f);
				moveDirection = transform.TransformDirection (moveDirection);
				moveDirection *= swimSpeed;
				// Backward rate is 2.5 * swimSpeed * |y|, half the forward rate; y = -1 gives 8.75
				// units/s.
				controller.Move (-moveDirection * Time.deltaTime * (Mathf.Abs (y)));
			}
			
			// A straight forward push with x in the dead zone skips the turn block entirely.
			if (x > -0.1f && x < 0.1f && y > 0.15f) {
				return;
			}
			
			if (x > 0.1f || x < -0.1f) {
				if (!playerAnimation.CurrentAnimationEquals ("IsLocomotion") && !playerAnimation.CurrentAnimationEquals ("IsBiteAttack")) {
					if (!isOnSurface) {
						playerAnimation.LocomotionAnimation ();
					} else {
						playerAnimation.SurfaceLocomotionAnimation ();
					}
				}
				
				// While isVerticalSwim is set, the last yaw vector is reused instead of the
				// current x.
				if (!isVerticalSwim) {
					
					restrictedRotationY.Set (0, x, 0);
				}
				// Yaw rate is x * 30 * turnSpeed degrees/s; turnSpeed 2.5 and x = 1 give 75°/s.
				playerTransform.Rotate (restrictedRotationY * Time.deltaTime * 30.0f * turnSpeed);
				eulerAngles = playerTransform.eulerAngles;
				// Roll is zeroed after each turn, so turning never banks the body.
				eulerAngles.Set (eulerAngles.x, eulerAngles.y, 0);
				playerTransform.rotation = Quaternion.Euler (eulerAngles);
			}

		}
		return;
	}

	//bite attack of orca animal
	protected void Bite()
	{

		//check if already attacking or is in attack mode
		if (!isAttack && !playerAnimation.CurrentAnimationEquals("IsBiteAttack")) {
			// The first bite ever logs tutorial step 2 and saves the flag, so it is logged once.
			if (UserPrefs.isFirstTimeBiteMove == true) {
				UserPrefs.isFirstTimeBiteMove = false;
				SingeltonBase<GAManager> .Instance.LogDesignEvent ("GamePlay:TutorialStep2");
				UserPrefs.Save ();
			}
			isAttack = true;
			isMoving = false;
			playerAnimation.BiteAttackAnimation ();
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERATTACKSOUND);

            // Reach on land is 1.5 instead of 4.5.
            if (onGround)
            {
                attackRadius = 1.5f;
            }
            else
            {
                attackRadius = 4.5f;
            }

                //getting all the enemies at specific range of the player
                Vector3 attackPosition = playerTransform.position + playerTransform.forward * 3.0f;
			// The sphere is centred 3 units ahead of the player.
			Collider[] enemyColliders = Physics.OverlapSphere(attackPosition, attackRadius);
			
			// Every Enemy collider in range is hit, so one bite can strike several enemies, and an
			// enemy with several colliders is struck once per collider.
			for(int i = 0; i < enemyColliders.Length; i++){
				if(enemyColliders[i].CompareTag("Enemy")){
					enemyColliders[i].GetComponent<NPCEnemy>().getHit(5);
					Vector3 offsetPosition = new Vector3(enemyColliders[i].transform.position.x+UnityEngine.Random.Range(-1,1), enemyColliders[i].transform.position.y, enemyColliders[i].transform.position.z);
					GameObject trg = new GameObject();
					trg.transform.position = offsetPosition;
					trg.transform.rotation = transform.rotation;
					trg.transform.LookAt(enemyColliders[i].transform);
					Destroy(trg, 3f);
                    
                    //reset the camera target after 3 seconds
                    Invoke("setCameraTarget", 3f);
				}
				// Boats in range take a hit in the same bite.
				if(enemyColliders[i].CompareTag("boat")){
					enemyColliders[i].GetComponent<BoatsController>().GetHit();
				}
			}
		}
	}

	//grab attack of orca animal
	protected void Grab(Transform playerMouth)
	{
		//check if already attacking or is in attack mode
		if (!isAttack && !playerAnimation.CurrentAnimationEquals("IsBiteAttack")) {

			if (UserPrefs.isFirstTimeGrabMove == true) {
				UserPrefs.isFirstTimeGrabMove = false;
				SingeltonBase<GAManager> .Instance.LogDesignEvent ("GamePlay:TutorialStep3");
				UserPrefs.Save ();
			}
			//choose the attack animation
			isAttack = true;
			isMoving = false;
			if (Variables.killCount > 1)
				playerAnimation.BiteAttackAnimation ();
			else if (Constants.currentLevelType == Constants.LevelType.NORMAL)
				playerAnimation.BiteAttackAnimation ();
			else
				playerAnimation.BiteAttackAnimation ();

            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PREYATTACKSOUND);

            float attackRadius = 4.5f;

			
			//getting all the enemies at specific range of the player
			Vector3 attackPosition = playerTransform.position + playerTransform.forward * 3.0f;
			Collider[] preyColliders = Physics.OverlapSphere(attackPosition, attackRadius);

			// The first Human, EatableAnimal or EatableDolphin in the returned order ends the
			// loop. ArmyMan does not break, so several can be eaten in one grab.
			for(int i = 0; i < preyColliders.Length; i++){

                if (preyColliders[i].CompareTag("Human"))
                {
                    //calling teh grab attack animation
                    playerAnimation.GrabAttackAnimation();

                    if (preyColliders[i].gameObject.GetComponent<HumanController>())
                    {
                        //setting the prey have been eaten
                        preyColliders[i].gameObject.GetComponent<HumanController>().GetEaten(playerMouth);

                        Invoke("setCameraTarget", 2f);
                    }
                    // A Human ends the loop even when it has no HumanController.
                    break;
                }
                else if (preyColliders[i].CompareTag("ArmyMan"))
                {
                    //calling teh grab attack animation
                    playerAnimation.GrabAttackAnimation();
                    preyColliders[i].gameObject.GetComponent<ShooterController>().GetEaten(playerMouth);
                }
                else if (preyColliders[i].CompareTag("EatableAnimal"))
				{
					//calling teh grab attack animation
					playerAnimation.GrabAttackAnimation();
					
					//setting the prey have been eaten
					preyColliders[i].gameObject.GetComponent<FriendlyAnimalController>().GetEaten(playerMouth);

                    //To increase player health on eating a PREY
                    eventHandler.showPlayerHealthBar();
                    eventHandler.updateHealthBar();
                    // Values come from playerHealth; this method itself does not change
                    // playerHealth.
                    eventHandler.setPlayerHealth(playerHealth.getCurrentHealth(), playerHealth.getTotalHealth());
					
					//reset the camera target after 1 second
					Invoke("setCameraTarget", 1f);
					break;
				}
				else if(preyColliders[i].CompareTag("EatableDolphin"))
				{
					//calling teh grab attack animation
					playerAnimation.GrabAttackAnimation();
					
					//setting the prey have been eaten
					preyColliders[i].gameObject.GetComponent<DolphinController>().GetEaten(playerMouth);
					
					//To increase player health on eating a PREY
					eventHandler.showPlayerHealthBar();
					eventHandler.updateHealthBar();
					eventHandler.setPlayerHealth(playerHealth.getCurrentHealth(), playerHealth.getTotalHealth());
					

                    //reset the camera target after 2 seconds
                    Invoke("setCameraTarget", 2f);
					break;
				}
			}
		}
	}

	//function to set the camera back on the player once no shark is left in front of it
	void setCameraTarget()
	{
		// Re-polls every 3 s while any Enemy whose name contains "Shark" is in front; only then
		// does the camera return to EmptyBody2. Each bite or grab queues its own call, so polls
		// can overlap.
		bool isSharkAroundTarget = false;
		float attackRadius = 4.5f;
		Vector3 attackPosition = playerTransform.position + playerTransform.forward * 3.0f;
        Collider[] sharkColliders = Physics.OverlapSphere(attackPosition, attackRadius);
		
		for(int i = 0; i < sharkColliders.Length; i++)
		{
			if(sharkColliders[i].tag.Equals("Enemy") && sharkColliders[i].name.Contains("Shark"))
			{
				isSharkAroundTarget = true;
			}
		}

		if(!isSharkAroundTarget)
		{
			Camera.main.GetComponent<UnityStandardAssets.Utility.SmoothFollow>().target = transform.FindChild("EmptyBody2");
		}
		else{
			Invoke("setCameraTarget", 3f);
		}
	}

	/// <summary>
	/// Counts hits so the scream plays on every third one.
	/// </summary>
	int hitCount = 0;
	//function to apply a hit to the player
	public void GetHit(int damage)
	{
		// Hits are ignored once dead, so the death sequence starts only once.
		if (!playerHealth.getDeathStatus () && !Variables.isDead) {

            hitCount++;
            if (hitCount == 3)
            {
                hitCount = 0;
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERSCREAM);
            }

            // The damage argument is not used; the amount depends only on the level: 0.07 per hit,
            // 0.02 on level 17.
            if (UserPrefs.currentLevel != 17)
            {
                eventHandler.reduceHealth(0.07f);
            }
            else
            {
                eventHandler.reduceHealth(0.02f);
            }


            eventHandler.showPlayerHealthBar ();
			eventHandler.setPlayerHitTimeStamp ();
			// Death is taken from the health bar in eventHandler and copied into playerHealth.
			playerHealth.setDeathStatus (eventHandler.isPlayerDead ());
			if (playerHealth.getDeathStatus ()) {
				
				// Setting isDead first blocks hits, navigation and attacks during the 2 s before
				// the popup.
				Variables.isDead = true;
				float delayPopup = 2.0f;
				playerAnimation.DeathAnimation ();

				
				
				Invoke ("LevelFailPopup", delayPopup);
			} 
		}
	}

	//function to show gameover popup
	void LevelFailPopup()
	{
		Variables.levelFail = true;
		
		// The radar may be absent, so its lookup is guarded; Hud and Manager must exist.
		if (GameObject.FindWithTag ("Radar")) {
			
			GameObject.FindWithTag ("Radar").SetActive (false);
		}
	
		GameObject.FindWithTag ("Hud").GetComponent<CanvasGroup>().alpha=0f;
        GameObject.FindWithTag("Manager").GetComponent<PauseResume>().pauseGame();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.NONE, GameManager.GameState.LEVELFAIL);
    }

    //function to restart gameplay
    void restartGamePlay()
	{
		Application.LoadLevel ("Killer_Whale_Sim2");
	} 

	//function to play attack sound
	public void playAttackSound()
	{
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERATTACKSOUND);
	} 

	//function to get the player controls for navigation from the joystick
	void ControlsInput()
	{
		// InitializeJoystick must run before the first NavigatePlayer, or joystick is null here.
		this.x = joystick.position.x;
		this.y = joystick.position.y;
	}

}

//contains all the hashes related to the animator
public class AnimationHashes
{
    public int isIdle;
    public int isLocomotion;
    public int isSurfaceLocomotion;
    public int isBiteAttack;
    public int isGrabAttack;
    public int isDeath;

    public int speed;
}
