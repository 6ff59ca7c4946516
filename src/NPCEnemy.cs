using UnityEngine;

// An NPC that drifts through the water, hurts the player on contact and dies after enough bites.
public class NPCEnemy : NPC
{
	private float verticalSpeed;
	private float movementSpeed;

	private int damage;
	private float attackCooldown;
	private float nextAttackTime;

	private int health = 10;

	// Drift direction (1 up, -1 down), reversed every driftInterval seconds.
	private float verticalDirection = 1f;
	private float driftTime;
	private const float driftInterval = 3f;

	public void setParameters(float verticalSpeed, float movementSpeed)
	{
		this.verticalSpeed = verticalSpeed;
		this.movementSpeed = movementSpeed;
	}

	public void setAttackAttributes(int damage, float cooldown)
	{
		this.damage = damage;
		this.attackCooldown = cooldown;
	}

	// Drifts up and down, turning back every few seconds, and slowly forward.
	public void verticalNavigation()
	{
		driftTime += Time.deltaTime;
		if (driftTime >= driftInterval)
		{
			driftTime = 0f;
			verticalDirection = -verticalDirection;
		}
		NPCTransform.position += (Vector3.up * verticalDirection * verticalSpeed + NPCTransform.forward * movementSpeed) * Time.deltaTime;
	}

	// Hits the player at most once per cooldown.
	public void deliverAttack()
	{
		if (Time.time >= nextAttackTime)
		{
			nextAttackTime = Time.time + attackCooldown;
			playerObject.GetComponent<PlayerController>().GetHit(damage);
		}
	}

	// At 0 health or below the enemy dies.
	public void getHit(int damage)
	{
		health -= damage;
		if (health <= 0)
		{
			removeNPC(Constants.LevelType.ANIMAL_KILLING);
		}
	}
}
