using UnityEngine;

// A swimmer or diver (tag "Human") that the player can eat.
public class HumanController : NPC
{
	private void Awake()
	{
		initializeComponents();
	}

	// Cries out (female or male by the object's name) and is removed as a human kill.
	public void GetEaten(Transform playerMouth)
	{
		SingeltonBase<SoundManager>.Instance.playHumanSound(name.Contains("Female") ? 1 : 0);
		removeNPC(Constants.LevelType.HUMAN_KILLING);
	}
}
