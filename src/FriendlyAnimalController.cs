#pragma warning disable 1591

using UnityEngine;

/// <summary>
/// Description: Animal NPC controller class
/// </summary>
public class FriendlyAnimalController : NPCAlly
{
    public bool isRestrictedPath;
    public bool isScarable;
    public bool isActive;

	private bool isDetected;

    /// <summary>
    /// Initialization
    /// </summary>
    private void Awake()
    {
        initializeComponents();

        float wanderRadius = 1.5f;
        float escapeSpeed = 3f;
        // Wandering uses the same speed as escaping, 3 units, so a scared animal does not visibly
        // speed up.
        float wanderSpeed = escapeSpeed;
        float movementSpeed = 0.15f;
        float rotationSpeed = 25.0f;
        
        setParameters(wanderRadius, escapeSpeed, wanderSpeed, movementSpeed, rotationSpeed);

        // An animal placed inactive starts with its animator off; it is switched on only when the
        // detection sphere reaches it.
        if(!isActive)
        {
            NPCAnim.turnOffAnimator();
        }
		
		isDetected = false;
    }

    private void Start()
    {
        getPlayer();
    }

    /// <summary>
    /// FixedUpdate is called every fixed framerate frame.
    /// </summary>
    private void FixedUpdate()
    {
        if(isActive)
        {
            // Waypoint animals ignore detection and never flee; once the last waypoint is passed
            // they stay idle.
            if(isRestrictedPath)
            {
                if(wayPointIndex < wayPoints.Length)
                {
                    navigateThroughWayPoints();
                }
                    else
                    {
                        // Checks the current state first so the idle animation is not restarted
                        // every physics step.
                        if(!NPCAnim.currentAnimationEquals("IsIdle"))
                            {
                                NPCAnim.idleAnimation();
                            }
                    }
            }
                else if (!isDetected)
                {
                    navigate();
                }
                    else if (isScarable)
                    {
                        escapePlayer();
                    }
                        else
                        {
                            navigate();
                        }
        }
    }

	/// <summary>
	/// Detects when a player is interfering with the NPC.
	/// </summary>
	/// <param name="obj">Object that interferes with the NPC.</param>
    private void OnTriggerEnter(Collider obj)
    {   
        if(obj.CompareTag("Player"))
        {
            isDetected = true;
        }

        if(obj.CompareTag("PlayerDetectionSphere"))
        {
            SetActiveStatus(true);
            NPCAnim.turnOnAnimator();
        }
    }

	/// <summary>
	/// Detects when an object stops interfering with the NPC.
	/// </summary>
	/// <param name="obj">Object that stops interfering with the NPC.</param>
    private void OnTriggerExit(Collider obj)
    {
        // On a restricted path the detected flag is never cleared, but that branch never reads it.
        if(obj.CompareTag("Player") && !isRestrictedPath)
        {
            isDetected =  false;
        }
        
        // Leaving the detection sphere stops all movement in FixedUpdate and turns the animator
        // off.
        if(obj.CompareTag("PlayerDetectionSphere"))
        {
            SetActiveStatus(false);
            NPCAnim.turnOffAnimator();
        }
    }

    private void SetActiveStatus(bool toggle)
    {
        isActive = toggle;
    }

	/// <summary>
	/// Removes the NPC from the world once it gets eaten.
	/// </summary>
	/// <param name="playerMouth">Player's mouth game object.</param>
	public void GetEaten(Transform playerMouth)
	{
		// Clears the shared eatable flag, then the animal is counted and removed.
		Variables.isEatableFishArea = false;
		removeNPC(Constants.LevelType.ANIMAL_KILLING);
	}
}
