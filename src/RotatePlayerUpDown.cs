/*
 * Steers a player up and down each physics step from button flags set by rotatePlayerUp,
 * rotatePlayerDown and idleAnim. Up tilts the nose up and moves the controller upward until
 * surfaceLimit, counting how long it rose. At the surface it levels the player and fires the jump
 * handler once enough rise has built up. Down tilts and moves the opposite way. With no button
 * held, pitch eases back toward level, or an external jump flag moves the player. Every step ends
 * by recomputing isOnSurface from height.
 */
using UnityEngine;


public class RotatePlayerUpDown : Player {

	/// <summary>
	/// jumpCalc grows by 2 × deltaTime per rising step, so 6 needs about 3 seconds of continuous
	/// rise before reaching the surface counts as a jump.
	/// </summary>
	float jumpThreshold = 6f;
	Transform emptyBody;

	/// <summary>
	/// Start overwrites any assigned value with 109.4. Heights at or above it count as on the
	/// surface.
	/// </summary>
	public float surfaceLimit;
	private float rotationSpeed;
	private float rotationFactor;
	private float upLimit;
	private float downLimit;
	private float speed;
	/// <summary>
	/// Start sets these to ±30 degrees per second about local x, scaled by rotationSpeed 1.
	/// </summary>
	private Vector3 upRotation;
	private Vector3 downRotation;
	private Vector3 tempAngles;
	private Vector3 verticalMoveDirection;
	private bool isUpBtn;
	private bool isDownBtn;
	private bool gotoZero;
	private float jumpCalc;
	private bool jump;
	private bool jumpUp;
	private bool jumpDown;

	public bool Jump
	{
		get {return jump;}
		set {jump = value;}
	}

	public bool JumpUp
	{
		get {return jumpUp;}
		set {jumpUp = value;}
	}

	public bool JumpDown
	{
		get {return jumpDown;}
		set {jumpDown = value;}
	}

	public bool IsUpBtn
	{ 
		get { return isUpBtn ; }
	}

	public bool IsDownBtn
	{ 
		get { return isDownBtn ; }
	}

	// Use this for initialization
	void Start()
	{

		InitializeComponents ();
		rotationSpeed = 1;							//---speed for up down navigation---//
		rotationFactor = 30f;						//---multiplication factor---------//
		// eulerAngles.x reads nose-up pitch as 360 minus the angle, so 30° up shows as 330 and 30°
		// down as 30. These two values bound the tilt.
		upLimit = 330.0f;							//---viewing angles for up page-----//
		downLimit = 30.0f;							//---viewing angles for down page---//
		speed = 2f;									//---verticle up speed-------------//
		surfaceLimit = 109.4f;						//---y axis limit to be on surface--//	

		downRotation = new Vector3 (rotationFactor, 0, 0);
		upRotation = new Vector3 (-rotationFactor, 0, 0);
		emptyBody = playerTransform.Find ("EmptyBody");
		verticalMoveDirection = Vector3.zero;
		isUpBtn = false;
		isDownBtn = false;
		gotoZero = true;
	}
	
	void FixedUpdate()
	{
		if(isUpBtn)
		{
			if (!isOnSurface) 
			{
				if(!Variables.isVerticalNavigation)
				{															//---if not earlier in vertical navigation
					Variables.isVerticalNavigation = true;					//---set now in vertical navigation
				}

				// Pitch rotates up while it is above 330 or at most 33. Starting at 10° nose-down,
				// it turns through 0 into 359 and stops just past 330, where neither range holds.
				if ( (playerTransform.eulerAngles.x > upLimit ) && (playerTransform.eulerAngles.x <= 360)) 
				{	//---if player already navigated up---//
					playerTransform.Rotate(upRotation * Time.deltaTime*rotationSpeed);

				} else if (playerTransform.eulerAngles.x <= downLimit+3)
					playerTransform.Rotate (upRotation * Time.deltaTime * rotationSpeed);  //--else navigate verticaly--//


				// Below the surface the player rises, and jumpCalc records how long the rise has
				// lasted.
				if (playerTransform.position.y < surfaceLimit) 
				{									//---if not on surface or above surface
					jumpCalc = jumpCalc + (Time.deltaTime * 2);
					isOnSurface = false;
					verticalMoveDirection = new Vector3 (0f, 6f, 0f);		//---upwards translation
					// TransformDirection tilts the 6-unit up vector with the player's pitch. After
					// ×2 this gives 12 units per second along the local up.
					verticalMoveDirection = transform.TransformDirection (verticalMoveDirection);
					verticalMoveDirection *= speed;
					controller.Move (verticalMoveDirection * Time.deltaTime);

					//---------Tutorial code---------------
					if (!UserPrefs.isTutorialFinished && UserPrefs.currentLevel.Equals (2) && Variables.currentTutorial.Equals (0))
					{ 
						// Advancing the step before scheduling HideTutorialPanel 2 seconds later
						// stops this block from firing again on later frames.
						Variables.currentTutorial++;
						float customisedInvokeTime = 2f;
						SingletonForScripts<TutorialManager>.Instance.Invoke("HideTutorialPanel",customisedInvokeTime);
					}

				} else {
					isOnSurface = true;
					// A long enough rise that reaches the surface triggers one jump and resets the
					// counter.
					if (jumpCalc > jumpThreshold) 
					{
						eventHandler.OnJumpBtnClick();
						jumpCalc = 0;
					}
				}
			} else {
				if (jumpCalc > jumpThreshold)
				{
					eventHandler.OnJumpBtnClick();
					jumpCalc = 0;
				}
				// Keeps yaw and zeroes pitch and roll. The y clamp to between -2 and surfaceLimit
				// holds the player at the surface.
				tempAngles = transform.eulerAngles;
				tempAngles.Set (0, tempAngles.y, 0);
				transform.rotation = Quaternion.Euler(tempAngles);
				//---set position to fix on surface---//
				playerTransform.position = new Vector3(playerTransform.position.x , Mathf.Clamp (playerTransform.position.y , -2.0f, surfaceLimit), playerTransform.position.z);
			}
		}
		else if (isDownBtn)
		{
			// Diving resets jumpCalc, so a rise interrupted by going down does not count toward a
			// jump.
			isOnSurface = false;
			jumpCalc = 0;
			if(!Variables.isVerticalNavigation)
			{															//---if not earlier in vertical navigation
				Variables.isVerticalNavigation = true;					//---set now in vertical navigation
			}
			// Mirrors the up case: pitch rotates down while it is at least 327 or at most 30. It
			// stops just past 30.
			if ( playerTransform.eulerAngles.x > upLimit - 3 && (playerTransform.eulerAngles.x <= 360)) 
			{
				playerTransform.Rotate(downRotation * Time.deltaTime*rotationSpeed);
			} else if (playerTransform.eulerAngles.x <= downLimit)
				playerTransform.Rotate (downRotation * Time.deltaTime * rotationSpeed);

			verticalMoveDirection = new Vector3 (0f, 6f, 0f);	//---position after navigation
			verticalMoveDirection = transform.TransformDirection (verticalMoveDirection);
			verticalMoveDirection *= speed;
			// Moves along the negated tilted up vector at the same 12 units per second.
			controller.Move (-verticalMoveDirection * Time.deltaTime);

			//---------Tutorial code---------------
			if (!UserPrefs.isTutorialFinished && UserPrefs.currentLevel.Equals (2) && Variables.currentTutorial.Equals (0))
			{ 
				Variables.currentTutorial++;
				float customisedInvokeTime = 2f;
				SingletonForScripts<TutorialManager>.Instance.Invoke("HideTutorialPanel",customisedInvokeTime);
			}
		}
		else if (!isDownBtn && !isUpBtn && gotoZero)
		{
			if(Variables.isVerticalNavigation)
			{															//---if earlier in vertical navigation
				Variables.isVerticalNavigation = false;					//---set vertical navigation off
			}
			if (!isOnSurface) 
			{
				if(!isOnSurface)
				{
					// Eases pitch back at 0.7 times the steering rate. Nose-down angles from 1 to
					// 33 rotate up, and nose-up angles from 327 rotate down.
					if(playerTransform.eulerAngles.x >= 1)
					{
						if(playerTransform.eulerAngles.x < (downLimit+3))
						{
							playerTransform.Rotate(upRotation * Time.deltaTime*0.7f);
						}
					}
					if(playerTransform.eulerAngles.x >= (upLimit-3) )
					{
						if(playerTransform.eulerAngles.x < 360 )
						{
							playerTransform.Rotate (downRotation * Time.deltaTime * 0.7f);
						}
					}
				}
				else 
				{
					isOnSurface = true;
				}
			} else if(jump) {
				if(jumpUp)
				{
					jumpPlayerUp();
				}
				else
				{
					jumpPlayerDown();
				}
			} else {
				// Idle on the surface: level the pitch and pin the height as in the up branch.
				tempAngles = transform.eulerAngles;
				tempAngles.Set (0, tempAngles.y, 0);
				transform.rotation = Quaternion.Euler(tempAngles);
				//---set position
				playerTransform.position = new Vector3(playerTransform.position.x , Mathf.Clamp (playerTransform.position.y , -2.0f, surfaceLimit), playerTransform.position.z);

				//---------Tutorial code---------------
				if (!UserPrefs.isTutorialFinished && UserPrefs.currentLevel.Equals (2) && Variables.currentTutorial.Equals (0))
				{ 
					Variables.currentTutorial++;
					float customisedInvokeTime = 2f;
					SingletonForScripts<TutorialManager>.Instance.Invoke("HideTutorialPanel",customisedInvokeTime);
				}
			}
		}
		// Height decides isOnSurface at the end of every step. Values set earlier in this step or
		// by the trigger handlers last only until here.
		if (playerTransform.position.y < surfaceLimit) 
		{									//---if not on surface or above surface
			isOnSurface = false;
		}
		else
		{
			isOnSurface = true;
		}

		// The jump button state is refreshed every step except after a level failure.
		if(!Variables.levelFail)
		{
			eventHandler.setJumpButtonStatus();
		}
	}	

	/// <summary>
	/// Rises at 10 units per second along the tilted local up, with no height limit.
	/// </summary>
	public void jumpPlayerUp()
	{
		verticalMoveDirection = new Vector3 (0f,5f, 0f);
		verticalMoveDirection = transform.TransformDirection (verticalMoveDirection);
		verticalMoveDirection *= speed * 1f;
		controller.Move (verticalMoveDirection * Time.deltaTime);
	}

	public void jumpPlayerDown()
	{
		verticalMoveDirection = new Vector3 (0f,5f, 0f);
		verticalMoveDirection = transform.TransformDirection (verticalMoveDirection);
		verticalMoveDirection *= speed*1f;
		controller.Move (-verticalMoveDirection * Time.deltaTime);
		// the fall stops at the surface, however long the rise was
		playerTransform.position = new Vector3(playerTransform.position.x , Mathf.Max (playerTransform.position.y , surfaceLimit), playerTransform.position.z);
	}
	
	private void setJump()
	{
		jump = false;
	}
	
	/// <summary>
	/// isUpBtn stays set until idleAnim clears it. If both flags are set, FixedUpdate handles up
	/// first.
	/// </summary>
	public void rotatePlayerUp()
	{
		isUpBtn = true;
		playerObject.GetComponent<PlayerController>().playWaterEffect();
	}

	/// <summary>
	/// Clearing both flags sends FixedUpdate into the easing and surface branch.
	/// </summary>
	public void idleAnim(int btn_decision)
	{
		isUpBtn = false;
		isDownBtn = false;
		gotoZero = true;
		playerObject.GetComponent<PlayerController>().stopWaterEffect();
		playerAnimation.IdleAnimation();
	}
	
	public void rotatePlayerDown()
	{
		isDownBtn = true;
		playerObject.GetComponent<PlayerController>().playWaterEffect();
	}

	
	/// <summary>
	/// A Water trigger entered below surfaceLimit marks the player on the surface. This affects
	/// only the branch choice of the next FixedUpdate, whose final height check then replaces it.
	/// </summary>
	void OnTriggerEnter(Collider obj)
	{
		if (obj.CompareTag ("Water")) {
			
			if ( playerTransform.position.y < surfaceLimit)
			{
				isOnSurface = true;	
			}
		}
	}
	
	void OnTriggerExit(Collider obj)
	{
		if (obj.CompareTag ("Water")) {
			
			if ( playerTransform.position.y < surfaceLimit) {	
				isOnSurface = false;	
			}
		}
	}
}
