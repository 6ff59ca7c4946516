/*
 * Plays fight and death scenes through host commands and checks what they leave behind: objects
 * gone or cloned, the Variables counters, the health bar's fill, logged events, sounds the host
 * recorded, the game state and saved coins. Each test starts a round or loads the sea scene, acts
 * with tap and touch, and moves the clock with run. Respawn and popup checks therefore sit on
 * either side of a delay, such as 1.9 s against 2.1 s. Values put in UserPrefs before a round
 * steer the paths that follow, such as which branch a skip after a death takes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using GameState = GameManager.GameState;

public class FightTests : RoundTest
{
	[Fact]
	public void Bite_HurtsAndKillsTheEnemyInReach_HitsABoat_CountsAndRespawns()
	{
		Round(2);
		Vector3 shark = Find("Shark").transform.position;
		// Placing the speed boat on the shark puts both in reach of one bite, which plays the
		// attack and boat-hit sounds together.
		Find("SpeedBoat").transform.position = shark;
		Run("tap btn_Bite");
		// One bite leaves the shark alive; the second, 1 s later, removes it and counts the first
		// kill.
		Assert.NotNull(Find("Shark"));
		Assert.Contains("attackSound", Host.Sounds);
		Assert.Contains("boatHitSound", Host.Sounds);
		Run("run 1");
		Run("tap btn_Bite");
		Assert.Null(Find("Shark"));
		Assert.Equal(1, Variables.killCount);
		Assert.Equal(1, Logged("GamePlay:TutorialStep2"));
		// 2.1 s passes the two-second respawn delay, and the clone comes back at the shark's
		// place.
		Run("run 2.1");
		Assert.Equal(shark, Find("Shark(Clone)").transform.position);
	}

	[Fact]
	public void Eat_HumanAndDolphin_SoundsRefillsHealthCountsAndRespawns()
	{
		Round(0);
		Vector3 diver = Find("Male_diver").transform.position;
		Run("touch JellyFish");
		// A sting takes 0.07 off a full bar: 1 − 0.07 = 0.93.
		Assert.Equal(0.93, HealthBar.fillAmount, 0.001);
		Run("touch Male_diver");
		Assert.Null(Find("Male_diver"));
		Assert.Contains("man", Host.Sounds);
		Assert.Equal(1, Variables.killCount);
		Run("run 0.6");
		// the dolphin brought into reach
		Find("Dolphin").transform.position = diver;
		Run("touch Dolphin");
		Assert.Null(Find("Dolphin"));
		Assert.Contains("dolphin", Host.Sounds);
		// The dolphin refills the bar but leaves the kill count at 1, while the diver and the army
		// man each add one.
		Assert.Equal(1f, HealthBar.fillAmount);
		Assert.Equal(1, Variables.killCount);
		// an eatable animal grabbed (not the mission's kind), an army man touched (a human)
		Run("run 0.6");
		Find("Tropical").transform.position = diver;
		Run("tap btn_Grab");
		Assert.Null(Find("Tropical"));
		Run("run 0.6");
		Find("ArmyMan").transform.position = diver;
		Run("touch ArmyMan");
		Assert.Null(Find("ArmyMan"));
		Assert.Contains("shooterSound", Host.Sounds);
		Assert.Equal(2, Variables.killCount);
		// Counted from the first eat, the dolphin went at 0.6 s and the tropical fish at 1.2 s, so
		// at 3.9 s both are past their 2 s delay.
		Run("run 2.1");
		Assert.NotNull(Find("Dolphin(Clone)"));
		Assert.NotNull(Find("Tropical(Clone)"));
		Run("touch Male_diver");
		// The third human kill logs TutorialStep3 once.
		Assert.Equal(3, Variables.killCount);
		Assert.Equal(1, Logged("GamePlay:TutorialStep3"));
	}

	[Fact]
	public void Death_OpensLevelFail_LoggedInCareer_RetryReloadsTheLevel()
	{
		Round(0);
		Die();
		Assert.Equal(GameState.LEVELFAIL, State);
		Assert.NotNull(Find("LevelFail(Clone)"));
		Assert.Equal(1, Logged("GamePlay:LevelFailed 1"));
		Assert.Contains("questFailSound", Host.Sounds);
		// While the popup is up, time is stopped.
		Assert.Equal(0f, Time.timeScale);
		Run("tap btn_Retry");
		Run("run 1.1");
		Assert.Equal(GameState.GAMEPLAY, State);
		Assert.Null(Find("LevelFail(Clone)"));
		Assert.False(Variables.isDead);
		Assert.Equal(1f, HealthBar.fillAmount);
		// Retry restarts the same level, so its type is still HUMAN_KILLING.
		Assert.Equal(Constants.LevelType.HUMAN_KILLING, Constants.currentLevelType);
	}

	[Fact]
	public void HealthBar_007AHit_002OnTheLastLevel_DeathAfter15Hits_PopupTwoSecondsLater()
	{
		Run("load Killer_Whale_Sim2");
		Run("touch JellyFish");
		// again within the sting's 4 s cooldown
		Run("touch JellyFish");
		// The bar shows a single sting.
		Assert.Equal(0.93, HealthBar.fillAmount, 0.001);
		for (int i = 1; i < 14; i++) {
			Run("run 4");
			Run("touch JellyFish");
		}
		Assert.False(Variables.isDead);
		// Fourteen stings so far, one plus thirteen from the loop: 1 − 14 × 0.07 = 0.02, still
		// alive.
		Assert.Equal(0.02, HealthBar.fillAmount, 0.001);
		Run("run 4");
		Run("touch JellyFish");
		Assert.True(Variables.isDead);
		// The fifteenth sting would take the bar below zero; it stops at 0 and the whale is dead.
		Assert.Equal(0f, HealthBar.fillAmount);
		Run("run 1.9");
		Assert.Null(Find("LevelFail(Clone)"));
		Run("run 0.2");
		Assert.NotNull(Find("LevelFail(Clone)"));
		// its close handler takes the popup's panel down
		Find("LevelFail(Clone)").GetComponent<LevelFailListener>().onCloseBtnClick();
		Run("run 0.02");
		Assert.Null(GameObject.FindWithTag("LevelFail"));
		UserPrefs.currentLevel = 17;
		Run("load Killer_Whale_Sim2");
		Run("touch JellyFish");
		// With currentLevel 17 a sting costs only 0.02: 1 − 0.02 = 0.98.
		Assert.Equal(0.98, HealthBar.fillAmount, 0.001);
	}

	// a career death on level 1 with those coins and unlocked levels, then Skip
	static void SkipWith(int coins, int unlocked)
	{
		UserPrefs.totalCoins = coins;
		// This count of unlocked levels decides the skip: 1 leaves the next level locked, 2 opens
		// it.
		UserPrefs.unlockLevelsArrays[0] = unlocked;
		Round(0);
		Die();
		Run("tap btn_Skip");
	}

	[Fact]
	public void LevelFailSkip_NextLevelIfUnlocked_Else50CoinsUnlockPopup_ElseOutOfCoins()
	{
		SkipWith(50, 1);
		Assert.Equal(GameState.LOCKEDLEVELUNLOCK, State);
		Assert.NotNull(Find("LockedLevelUnlock(Clone)"));
		// cancel: back to the level-fail popup, still one; unlock: 50 coins for the next level, which starts
		Run("tap btn_Cancel");
		Assert.Null(Find("LockedLevelUnlock(Clone)"));
		Assert.Equal(GameState.LEVELFAIL, State);
		// Cancel goes back to the existing level-fail popup instead of opening another.
		Assert.Single(Scenes.popups.FindAll(p => p && p.name == "LevelFail(Clone)"));
		Run("tap btn_Skip");
		Run("tap btn_Unlock");
		Run("run 1");
		Assert.Equal(GameState.GAMEPLAY, State);
		// currentLevel counts from zero, so 1 is the second level, the one just unlocked.
		Assert.Equal(1, UserPrefs.currentLevel);
		Assert.Equal(Constants.LevelType.HUMAN_KILLING, Constants.currentLevelType);
		Assert.False(Variables.isLevelSkippedFromGameplay);
		Reread();
		Assert.Equal(0, UserPrefs.totalCoins);
		// The unlock spent all 50 coins and raised the count from 1 to 2.
		Assert.Equal(2, UserPrefs.unlockLevelsArrays[0]);
		SkipWith(49, 1);
		// 49 coins, one short of 50, opens the out-of-coins popup instead.
		Assert.Equal(GameState.OUTOFCOINS, State);
		Assert.NotNull(Find("OutOfCoins(Clone)"));
		Run("tap btn_Close");
		Assert.Null(Find("OutOfCoins(Clone)"));
		Assert.Equal(GameState.LEVELFAIL, State);
		SkipWith(49, 2);
		Run("run 0.1");
		Assert.Equal(GameState.GAMEPLAY, State);
		Assert.Equal(1, UserPrefs.currentLevel);
		Assert.Null(Find("LevelFail(Clone)"));
		// The skipped-to level starts with no kills.
		Assert.Equal(0, Variables.killCount);
	}

	[Fact]
	public void FreeModeDeath_Pays10CoinsAKill_ShowsHomeOnly()
	{
		UserPrefs.unlockLevelsArrays[0] = 7;
		Run("tap btn_PlayMM");
		Run("tap btn_FreeMode");
		Run("run 1.1");
		// a human and a shark: every kind counts
		Run("touch Male_diver");
		Run("run 1");
		Run("tap btn_Bite");
		Run("run 1");
		Run("tap btn_Bite");
		Die();
		Assert.Equal(1, Logged("GamePlay:FreeMode:Death"));
		// Two kills at 10 coins each give +20.
		Assert.Equal("+20", Find("CoinsText").GetComponent<Text>().text);
		Assert.NotNull(Find("FreeModeImage"));
		Assert.Null(Find("LevelFailImage"));
		// Run answers with this message when the button is not interactable.
		Assert.Equal("btn_Skip is not interactable", Run("tap btn_Skip"));
		Assert.Equal("btn_Retry is not interactable", Run("tap btn_Retry"));
		Assert.False(Find("btn_Retry").GetComponent<Image>().enabled);
		Reread();
		Assert.Equal(20, UserPrefs.totalCoins);
		Run("tap btn_Home");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.Equal(GameState.MAINMENU, State);
		// a level-fail popup without its coins panel still pays the kills
		Run("run 0.1");
		Run("tap btn_PlayMM");
		Run("tap btn_FreeMode");
		Run("run 1.1");
		Run("touch Male_diver");
		// LEVELFAIL is entered directly after one kill, without a death.
		SingeltonBase<GameManager>.Instance.ChangeState(GameState.LEVELFAIL);
		Find("LevelFail(Clone)").GetComponent<LevelFailListener>().coinsTextAndImage = null;
		Run("run 0.02");
		Reread();
		// The one kill adds 10 to the 20 saved before: 30.
		Assert.Equal(30, UserPrefs.totalCoins);
	}
}
