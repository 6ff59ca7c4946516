using UnityEngine;

//accepts the joystick input and controls the player
public class PlayerController : Player {
	
	//mouth attack point of the player
	public Transform playerMouth;

	//to calculate when the player moves from water to surface and vc
	private float surfaceLimit;

	//speed of fead player forward motion
	private float speed;

	//speed of fead player backward motion
	private float backSpeed;
	
	//speed of fead player rotation
	private float rotateSpeed;

	//flag to control the player when busy in current action
	private bool isBusy;
	
	//delay to regenrate player health
	private float regenerateHealthDelay;

	//timeStamp to record when the damage has been taken
	private float regenerateTimeStamp;

    private EventHandler handle;

	void Start ()
	{
		if(Variables.currentModeType.Equals(Variables.ModeType.CAREERMODE))
		{
			//getting the number of levels in the namestring for level start logging
			int playerLevel = UserPrefs.currentLevel + 1;
			
			//log event for level start
			SingeltonBase<GAManager> .Instance.LogDesignEvent("GamePlay:LevelStart "+playerLevel);
		}else{

			//log event for playing free mode
			SingeltonBase<GAManager> .Instance.LogDesignEvent("GamePlay:FreeMode:Start");

		}
        
        surfaceLimit = 109.4f;

        //initializing the player speed parameters
        speed = 6.0f;
		// 6 * -0.75 = -4.5.
		backSpeed = speed * (-0.75f);
		rotateSpeed = 1.6f;
		
		//to delay heakth regeneration
		regenerateHealthDelay = 6.0f;
		
		//to initializing the time stamp
		regenerateTimeStamp = Time.time;

		//to initialize joystick
		InitializeJoystick ();

		//to initialize components
		InitializeComponents ();

		//initilaize the player controller
		float swimSpeed = 3.5f;
		float turnSpeed = 2.5f;
		IntializeParamters (swimSpeed, turnSpeed);

		//to set the player free from busy state
		isBusy = false;

        //get referenc eof the HUD prefab
        handle = GameObject.FindWithTag("Hud").GetComponent<EventHandler>();

    }
	
	/// <summary>
	/// Navigation runs here, so Time.deltaTime inside it yields the fixed timestep.
	/// </summary>
	void FixedUpdate ()
	{
		if (!isBusy && !playerHealth.getDeathStatus()&& !Variables.isDead) {
			// Surface state depends on height alone: at or above 109.4 counts as surface.
			if (playerTransform.position.y >= surfaceLimit) {
				if (!isOnSurface) {
					isOnSurface = true;
				}
			} else {
				if (isOnSurface) {
					isOnSurface = false;
				}
			}

			//to move to the next step on player movement during tutorial
			if (!UserPrefs.isTutorialFinished && joystick.position.y > 0.15f) {

                //to clear tutorial on joystick move event
                if (UserPrefs.currentLevel.Equals(0) && Variables.currentTutorial.Equals(0)) {
                    //moving to next tutorial
                    Variables.currentTutorial++;
                    //managing the steps of tutorial
                    float lowDuration = 0.5f;
                    // The first joystick move ever is logged once and saved.
                    if (UserPrefs.isFirstTimeJoystickMove == true) {
                        UserPrefs.isFirstTimeJoystickMove = false;

                        SingeltonBase<GAManager> .Instance.LogDesignEvent("GamePlay:TutorialStep1");
                        UserPrefs.Save();
                    }
                    //hide left pane off tutorial from HUD
                    SingletonForScripts<TutorialManager>.Instance.Invoke("HideTutorialPanel", lowDuration);
                }
                //clear the new mechanic tutorial
                if (UserPrefs.currentLevel.Equals(3) && Variables.currentTutorial.Equals(0))
                {
                    //moving to next tutorial
                    Variables.currentTutorial++;
                    //managing the steps of tutorial
                    float lowDuration = 2.0f;
                    //hide left pane off tutorial from HUD
                    SingletonForScripts<TutorialManager>.Instance.Invoke("HideTutorialPanel", lowDuration);
                }
			}
			//initiate navigation
			NavigatePlayer ();
		}
	}

	//function to set player free for action
	void SetFree()
	{
		isBusy = false;
		isAttack = false;
	}

	//funtion to reset the camera
	void MoveBackCamera()
	{
		GameObject.FindWithTag("Manager").GetComponent<CameraPositionController>().ResetCamera();
	}

	//function to control the collision events
	void OnCollisionEnter(Collision collision){
		// Touching prey starts a grab; the isAttack check in GrabAttack stops repeats while one is
		// running.
		if (collision.gameObject.tag.Equals ("Human")) {
			
			GrabAttack();
		}
        if (collision.gameObject.tag.Equals("ArmyMan"))
        {
            GrabAttack();
        }
        if (collision.gameObject.tag.Equals("EatableDolphin")) {
		
			GrabAttack();
		}

		//destroy the boats on collide
		if (collision.gameObject.tag.Equals ("boat")) {
			collision.gameObject.GetComponent<BoatsController>().GetHit();
		}

        //To land whale andmake it walk
        if (collision.gameObject.tag.Equals("Ground") && isOnSurface)
        {
            onGround = true;
            // ~FreezePositionY sets every other constraint bit, so X/Z position and all rotation
            // are frozen and only Y moves.
            playerRigidbody.constraints = ~RigidbodyConstraints.FreezePositionY;
            controller.center = new Vector3(controller.center.x, 1f, controller.center.z);
            playerAnimation.SurfaceLocomotionAnimation();
            GetComponent<Animator>().SetBool("Land", true);
            // Up, down and jump buttons are hidden while on land.
            handle.ButtonUp.gameObject.SetActive(false);
            handle.ButtonDown.gameObject.SetActive(false);
            handle.jumpBtn.gameObject.SetActive(false);
        }
    }
    private void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.tag.Equals("Ground") && isOnSurface)
        {
            surfaceLimit = 109.4f;

                onGround = false;
                // Leaving the ground freezes only Y position, freeing X/Z and rotation again.
                playerRigidbody.constraints = RigidbodyConstraints.FreezePositionY;
                playerAnimation.SurfaceLocomotionAnimation();
            GetComponent<Animator>().SetBool("Land", false);
            handle.ButtonUp.gameObject.SetActive(true);
            handle.ButtonDown.gameObject.SetActive(true);
            handle.jumpBtn.gameObject.SetActive(true);

        }
    }

	//fucntion to cplay player water effect
	public void playWaterEffect()
	{
		underSurfaceWaterEffect.Play ();
	}

	//fucntion to cplay player water effect
	public void stopWaterEffect()
	{
		underSurfaceWaterEffect.Stop ();
	} 

	public void BiteAttack()
	{

		//to ckeck to set attack in proper condition
		if (!isAttack && !playerHealth.getDeathStatus()&& !Variables.isDead ) {

			//getting the delay for the next action
			float nextActionDelay = 0.9f;
			
			//to call the bite action
			Bite();

			//to set free for moving
			Invoke ("SetFree", nextActionDelay);
		}
	}
	
	public void GrabAttack()
	{
		
		//to ckeck to set attack in proper condition
		if (!isAttack && !playerHealth.getDeathStatus()&& !Variables.isDead ) {
			
			//getting the delay for the next action
			float nextActionDelay = 0.5f;
			
			//to call the grab action
			Grab(playerMouth);
			
			//to set free for moving
			Invoke ("SetFree", nextActionDelay);
		}
	}

	//set jump attack
	public void JumpAttack()
	{
		if(!isAttack && !playerHealth.getDeathStatus()&& !Variables.isDead )
		{
			playerAnimation.JumpAnimation();
		}
	}

	//fucntion to realese the attack animation
	public void DisableGrabAttack()
	{
		// Grab flags are released 1.6 s after this call; bite flags after 0.4 s.
		Invoke ("wait", 1.6f);
	}
	
	//invoked function to release grap attack animator
	void wait()
	{
		GetComponent<Animator> ().SetBool ("IsGrabAttack", false);
		GetComponent<Animator> ().SetBool ("IsBiteAttack", false);
		GetComponent<Animator> ().SetBool ("IsIdle", true);
	}

	public void DisableBiteAttack()
	{
		Invoke ("WaitBite", 0.4f);
	}
	
	void WaitBite()
	{
		GetComponent<Animator> ().SetBool ("IsBiteAttack", false);
		GetComponent<Animator> ().SetBool ("IsIdle", true);
	}

	//receivers of the land and water messages of PlayerIsOnLandOrWater
	void RunActive()
	{
		GetComponent<Animator> ().SetBool ("Run", true);
	}

	void WalkActive()
	{
		GetComponent<Animator> ().SetBool ("Walk", true);
	}

	void SwimActive()
	{
		GetComponent<Animator> ().SetBool ("Swim", true);
	}

}
