using UnityEngine;

// A dolphin (tag "EatableDolphin") that the player can eat.
public class DolphinController : NPC
{
	private void Awake()
	{
		initializeComponents();
	}

	// Plays the dolphin sound and is removed as a dolphin eaten.
	public void GetEaten(Transform playerMouth)
	{
		SingeltonBase<SoundManager>.Instance.playDolphinSound();
		removeNPC(Constants.LevelType.DOLPHIN_EATING);
	}
}
