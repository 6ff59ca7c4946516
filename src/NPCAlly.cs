using UnityEngine;

// An NPC that wanders near its start, follows waypoints or swims away from the player.
public class NPCAlly : NPC
{
	public Transform[] wayPoints;
	public int wayPointIndex;

	private float wanderRadius;
	private float escapeSpeed;
	private float wanderSpeed;
	private float movementSpeed;
	private float rotationSpeed;

	private bool isWandering;
	private Vector3 startPosition;
	private Vector3 wanderTarget;

	public void setParameters(float wanderRadius, float escapeSpeed, float wanderSpeed, float movementSpeed, float rotationSpeed)
	{
		this.wanderRadius = wanderRadius;
		this.escapeSpeed = escapeSpeed;
		this.wanderSpeed = wanderSpeed;
		this.movementSpeed = movementSpeed;
		this.rotationSpeed = rotationSpeed;
	}

	// Swims to each waypoint in turn.
	public void navigateThroughWayPoints()
	{
		if (swimTowards(wayPoints[wayPointIndex].position, movementSpeed))
		{
			wayPointIndex++;
		}
	}

	// Wanders from spot to random spot within wanderRadius of where it first navigated.
	public override void navigate()
	{
		if (!isWandering)
		{
			isWandering = true;
			startPosition = NPCTransform.position;
			wanderTarget = startPosition;
		}
		if (swimTowards(wanderTarget, wanderSpeed))
		{
			wanderTarget = startPosition + new Vector3(Random.Range(-wanderRadius, wanderRadius), Random.Range(-wanderRadius, wanderRadius), Random.Range(-wanderRadius, wanderRadius));
		}
	}

	// Swims straight away from the player.
	public void escapePlayer()
	{
		Vector3 away = (NPCTransform.position - playerTransform.position).normalized;
		swimTowards(NPCTransform.position + away, escapeSpeed);
	}

	// Turns toward the target and swims to it at speed; true once it is there.
	private bool swimTowards(Vector3 target, float speed)
	{
		Vector3 direction = target - NPCTransform.position;
		float step = speed * Time.deltaTime;
		if (direction.magnitude <= step)
		{
			NPCTransform.position = target;
			return true;
		}
		NPCTransform.rotation = Quaternion.Slerp(NPCTransform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
		NPCTransform.position += direction.normalized * step;
		NPCAnim.locomotionAnimation();
		return false;
	}
}
