using UnityEngine;

// A boat (tag "boat") that the player's bites and rams break.
public class BoatsController : NPC
{
	private int hitCount;
	private const int hitsToDestroy = 3;

	private void Awake()
	{
		initializeBoatsComponents();
	}

	// Every hit sounds; the third destroys the boat.
	public void GetHit()
	{
		SingeltonBase<SoundManager>.Instance.playNonLivingSound(0);
		hitCount++;
		if (hitCount == hitsToDestroy)
		{
			removeNPC(Constants.LevelType.BOAT_DESTRUCTION);
		}
	}
}
