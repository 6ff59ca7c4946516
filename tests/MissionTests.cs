/*
 * Drives career rounds through the RoundTest helpers and checks how finishing a mission, rolling
 * into the next episode, the pause menu, the mission type and the level unlocks change the game
 * state and the saved progress. Round sets UserPrefs.currentLevel and then restarts through the
 * pause menu, while Run feeds the scripted touch, tap and run commands. The assertions read shared
 * static state: the GameManager state, Variables, Constants and UserPrefs. The episode test swaps
 * in its own Constants.totalFoodPerLevel and puts the original back after its asserts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using GameState = GameManager.GameState;
using LevelType = Constants.LevelType;

public class MissionTests : RoundTest
{
	// the divers eaten one by one, each respawned 2 s later
	static void EatDivers(int count)
	{
		// Each touch counts one kill. The 2.5 s run outlasts the respawn, so the next touch finds
		// a fresh diver.
		for (int i = 0; i < count; i++) {
			Run("touch Male_diver");
			Run("run 2.5");
		}
	}

	[Fact]
	public void MissionKills_OpenLevelComplete_SaveTheUnlock_NextLoadsTheNextMission()
	{
		Round(0);
		// Three divers reach the level 0 target, which the type test reads from
		// totalFoodPerLevel[0, 0].
		EatDivers(3);
		Assert.Equal(GameState.LEVELCOMPLETE, State);
		Assert.NotNull(Find("LevelComplete(Clone)"));
		Assert.Equal(1, Logged("GamePlay:LevelComplete 1"));
		Assert.Contains("questCompletionSound", Host.Sounds);
		// The level-complete screen stops time.
		Assert.Equal(0f, Time.timeScale);
		// Home is fetched before Next is tapped, so the test can check that tapping Next leaves it
		// non-interactable.
		Button home = Find("btn_Home").GetComponent<Button>();
		Run("tap btn_Next");
		Assert.False(home.interactable);
		Run("run 0.1");
		Assert.Equal(GameState.GAMEPLAY, State);
		// The analytics level numbers are one above the index: level 0 completes as 1, and the
		// next level starts as 2.
		Assert.Equal(1, Logged("GamePlay:LevelStart 2"));
		Assert.Equal(new Vector3(160f, 100f, 100f), Scenes.Player.transform.position);
		Assert.Equal(LevelType.HUMAN_KILLING, Constants.currentLevelType);
		Assert.Equal(0, Variables.killCount);
		// Reread reloads the prefs from the file, so a 2 here means the unlock was saved and not
		// only held in memory.
		Reread();
		Assert.Equal(2, UserPrefs.unlockLevelsArrays[0]);
	}

	[Fact]
	public void PastTheLastLevel_TheNextEpisodeStarts_AndUnlocksItsOwnLevels()
	{
		// two episodes of the same levels; on the first's last level the level-fail screen moves on,
		// as its unlock popup has it do
		int[,] food = Constants.totalFoodPerLevel;
		// The table has two episodes of 18 levels, and both rows copy episode 0's targets, so the
		// new episode's first level also needs three divers.
		Constants.totalFoodPerLevel = new int[2, 18];
		for (int level = 0; level < 18; level++)
			Constants.totalFoodPerLevel[0, level] = Constants.totalFoodPerLevel[1, level] = food[0, level];
		// Episode one has all 18 levels unlocked, and episode two only its first.
		UserPrefs.unlockLevelsArrays = new[] { 18, 1 };
		UserPrefs.episodeUnlockArray = new[] { true, false };
		Round(17);
		SingeltonBase<GameManager>.Instance.ChangeState(GameState.LEVELFAIL);
		// The short run gives the forced level-fail popup time to appear before it is looked up.
		Run("run 0.02");
		Find("LevelFail(Clone)").GetComponent<LevelFailListener>().NextLevel();
		Run("run 0.1");
		Assert.Equal(GameState.GAMEPLAY, State);
		// The episode counts as 2 while its flags sit at index 1 of the arrays.
		Assert.Equal(2, UserPrefs.currentEpisode);
		Assert.Equal(0, UserPrefs.currentLevel);
		Assert.True(UserPrefs.episodeUnlockArray[1]);
		// its first mission done, its second level unlocks
		EatDivers(3);
		Assert.Equal(GameState.LEVELCOMPLETE, State);
		// Only the second episode's count grows, from 1 to 2.
		Assert.Equal(new[] { 18, 2 }, UserPrefs.unlockLevelsArrays);
		Constants.totalFoodPerLevel = food;
	}

	// the pause menu open or gone, time stopped or going, music muted, radar off and HUD hidden or not
	static void AssertPaused(bool paused)
	{
		Assert.Equal(paused ? GameState.PAUSEMENU : GameState.GAMEPLAY, State);
		Assert.Equal(paused, Find("LevelExit(Clone)") != null);
		Assert.Equal(paused ? 0f : 1f, Time.timeScale);
		Assert.Equal(paused, SingeltonBase<SoundManager>.Instance.BackgroundSoundSource.mute);
		Assert.Equal(!paused, Find("Radar").GetComponent<NewRadar>().enabled);
		Assert.Equal(paused ? 0f : 1f, Find("Hud").GetComponent<CanvasGroup>().alpha);
	}

	[Fact]
	public void PauseMenu_StopsTime_ResumeRestartAndHome()
	{
		Round(0);
		Run("touch Male_diver");
		Run("tap btn_Pause");
		AssertPaused(true);
		// the hidden HUD's pause button can't be tapped again
		Assert.Equal("btn_Pause is not interactable", Run("tap btn_Pause"));
		// the pause menu's Cancel button shows the sub-menu background
		Assert.NotNull(Find("SubMenuBackground"));
		Run("tap btn_Resume");
		AssertPaused(false);
		Run("tap btn_Pause");
		Run("tap btn_Restart");
		Run("run 0.1");
		// The diver eaten before the pause no longer counts after the restart.
		Assert.Equal(0, Variables.killCount);
		Assert.NotNull(Find("Male_diver"));
		Assert.Equal(LevelType.HUMAN_KILLING, Constants.currentLevelType);
		Run("touch Male_diver");
		Run("tap btn_Pause");
		Run("tap btn_Home");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.Equal(GameState.MAINMENU, State);
		Assert.Equal(0, Variables.killCount);
	}

	[Fact]
	public void MissionTypeAndTarget_FollowTheLevel()
	{
		int[] levels = { 0, 2, 4, 12 };
		LevelType[] types = { LevelType.HUMAN_KILLING, LevelType.ANIMAL_KILLING, LevelType.BOAT_DESTRUCTION, LevelType.HUMAN_KILLING };
		for (int i = 0; i < levels.Length; i++) {
			Round(levels[i]);
			Assert.Equal(types[i], Constants.currentLevelType);
			Assert.Equal(Constants.totalFoodPerLevel[0, levels[i]], Variables.currentMissionCount);
		}
		// the level-fail Retry sets it too
		UserPrefs.currentLevel = 3;
		// The scene is loaded directly rather than through Round, so the level-fail Retry is what
		// sets level 3's type and its target of 3.
		Run("load Killer_Whale_Sim2");
		Die();
		Run("tap btn_Retry");
		Assert.Equal(LevelType.DOLPHIN_EATING, Constants.currentLevelType);
		Assert.Equal(3, Variables.currentMissionCount);
	}

	[Fact]
	public void LevelComplete_OnlyTheFurthestLevelUnlocks_TheLastHidesNext()
	{
		UserPrefs.unlockLevelsArrays[0] = 3;
		Round(0);
		EatDivers(3);
		Assert.Equal(GameState.LEVELCOMPLETE, State);
		// Completing level 0 with 3 already unlocked leaves the count unchanged.
		Assert.Equal(3, UserPrefs.unlockLevelsArrays[0]);
		Run("tap btn_Retry");
		Run("run 1.1");
		Assert.Equal(GameState.GAMEPLAY, State);
		Assert.Equal(0, UserPrefs.currentLevel);
		Assert.Null(Find("LevelComplete(Clone)"));
		// the last level: five sharks bitten to death
		UserPrefs.unlockLevelsArrays[0] = 18;
		Round(17);
		for (int i = 0; i < 5; i++) {
			// Each shark takes two bites 1 s apart, then 2.5 s before the next one.
			Run("tap btn_Bite");
			Run("run 1");
			Run("tap btn_Bite");
			Run("run 2.5");
		}
		Assert.Equal(GameState.LEVELCOMPLETE, State);
		Assert.Equal(18, UserPrefs.unlockLevelsArrays[0]);
		// On the last level Next is hidden and refuses taps.
		Assert.False(Find("btn_Next").GetComponent<Image>().enabled);
		Assert.Equal("btn_Next is not interactable", Run("tap btn_Next"));
		Run("tap btn_Home");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.Equal(GameState.MAINMENU, State);
	}
}
