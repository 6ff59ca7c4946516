using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The game's own state as the tests read it, and the rounds of the sea they start through the example
public abstract class RoundTest : GameTest
{
	protected static GameManager.GameState State
	{
		get { return SingeltonBase<GameManager>.Instance.GetCurrentGameState(); }
	}

	protected static Image HealthBar
	{
		get { return GameObject.FindWithTag("Hud").GetComponent<EventHandler>().healthBar; }
	}

	// how often the analytics event was logged
	protected static int Logged(string gaEvent)
	{
		return Host.Log.Count(line => line == "GA: " + gaEvent);
	}

	// the saved progress read back from the file, as the next start would read it
	protected static void Reread()
	{
		Host.PrefsPath = Host.PrefsPath;
		UserPrefs.Load();
	}

	// a career round of that level with its mission, started as the pause menu's Restart starts one
	protected static void Round(int level)
	{
		UserPrefs.currentLevel = level;
		Run("load Killer_Whale_Sim2");
		Run("tap btn_Pause");
		Run("tap btn_Restart");
		Run("run 0.1");
	}

	// fifteen jellyfish stings, past its 4 s cooldown each: dead, the level-fail popup open
	protected static void Die()
	{
		for (int i = 0; i < 15; i++) {
			Run("touch JellyFish");
			Run("run 4");
		}
	}
}
