#pragma warning disable 1591

using UnityEngine;

/// <summary>
/// Description: NPC enemy logic for a JellyFish.
/// </summary>
public class JellyFishController : NPCEnemy
{
    public bool isActive;
    private EnemyBO jellyFish;

    /// <summary>
    /// Initialization
    /// </summary>
    private void Awake()
    {   
        initializeComponents();
        
        float verticalSpeed = 0.25f;
        float movementSpeed = 0.02f;
        setParameters(verticalSpeed, movementSpeed);

        // Contact deals 3 damage, with a 4 second attack cooldown.
        int damage = 3;
        float attackCooldown = 4f;
        setAttackAttributes(damage, attackCooldown);

        // Records the spawn position and rotation taken in Awake, before any movement.
        jellyFish = new EnemyBO("JellyFish");

        jellyFish.enemyPosition = NPCTransform.position;
        jellyFish.enemyRotation = NPCTransform.rotation;
    }

    private void Start()
    {
        getPlayer();
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    private void Update()
    {
        // Vertical drift runs only while the player's detection sphere overlaps the jellyfish.
        if(isActive)
        {
           verticalNavigation();
        }
    }

    /// <summary>
    /// Detects collision between JellyFish and other objects.
    /// </summary>
    /// <param name="obj">Game object that the JellyFish collides with.</param>
    private void OnCollisionEnter(Collision obj)
    {
        if(obj.gameObject.CompareTag("Player"))
        {
            deliverAttack();

            // The push is opposite to the jellyfish's forward axis, not along the line from
            // jellyfish to player.
            int attackForce = 50;
            // Knockback is applied on every contact, whether or not the cooldown lets the attack
            // land.
            playerObject.GetComponent<Rigidbody>().AddForce(NPCTransform.forward * (-attackForce));
        }
    }

	/// <summary>
	/// Detects object entering the detection collider of the JellyFish. 
	/// </summary>
	/// <param name="obj">Object entering JellyFish's detection collider.</param>
    private void OnTriggerEnter(Collider obj)
    {
        if(obj.CompareTag("PlayerDetectionSphere"))
        {
            isActive = true;
            NPCAnim.turnOnAnimator();
        }
    }

	/// <summary>
	/// Detects object coming out of the detection collider of the JellyFish. 
	/// </summary>
	/// <param name="obj">Object leaving JellyFish's detection collider.</param>
    private void OnTriggerExit(Collider obj)
    {
        if(obj.CompareTag("PlayerDetectionSphere"))
        {
            isActive = false;
            NPCAnim.turnOffAnimator();
        }
    }
}
