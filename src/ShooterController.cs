using UnityEngine;

// An army man (tag "ArmyMan") that the player can eat.
public class ShooterController : NPC
{
	private void Awake()
	{
		initializeComponents();
	}

	// Plays the shooter sound and is removed as a human kill.
	public void GetEaten(Transform playerMouth)
	{
		SingeltonBase<SoundManager>.Instance.playShooterSound();
		removeNPC(Constants.LevelType.HUMAN_KILLING);
	}
}
