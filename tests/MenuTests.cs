/*
 * Drives the menu scenes with taps and checks the game state, which menus and popups exist, logged
 * events, the links the host opened and the saved settings. On a fresh save Level2 and free mode
 * are locked, so locked buttons answer with a refusal and free mode asks for a video. To reach the
 * unlocked paths, tests raise UserPrefs.unlockLevelsArrays[0] and at times reload MenuScene.
 * AssertSettings ties the two sound settings to the toggle sprites and to four audio sources.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using GameState = GameManager.GameState;

public class MenuTests : RoundTest
{
	// the toggles' sprites and the SoundManager's sources as the two settings say
	static void AssertSettings(bool sound, bool music)
	{
		SoundManager manager = SingeltonBase<SoundManager>.Instance;
		Assert.Equal(sound ? "settings-btn-up" : "settings-btn-press", Find("SoundToggle").GetComponent<Image>().sprite.name);
		Assert.Equal(music ? "music-on" : "music-off", Find("MusicToggle").GetComponent<Image>().sprite.name);
		// Music sources play only when both settings are on: sound off with music on still mutes
		// them.
		Assert.Equal(!(sound && music), manager.GetComponent<AudioSource>().mute);
		Assert.Equal(!(sound && music), manager.BackgroundSoundSource.mute);
		// Effects and running sounds follow the sound setting alone.
		Assert.Equal(!sound, manager.gamePlayEffectsSource.mute);
		Assert.Equal(!sound, manager.runSoundSource.mute);
	}

	[Fact]
	public void MainMenu_OpensSettingsSocialPagesFreeModeAndPlay()
	{
		Assert.Contains("menuBGSound", Host.Sounds);
		Run("tap btn_Facebook");
		Run("tap btn_Twitter");
		Run("tap btn_MoreGames");
		Assert.Equal(3, Host.Urls.Count);
		Assert.Contains("facebook.com", Host.Urls[0]);
		Assert.Contains("twitter.com", Host.Urls[1]);
		// Three taps give three links, in tap order.
		Assert.Contains("play.google.com", Host.Urls[2]);
		// Opening the pages sets the fan and announcer flags.
		Assert.True(UserPrefs.isFbFan && UserPrefs.isTwitterAnnouncer);
		Run("tap btn_Settings");
		Assert.Equal(GameState.LEVELSETTINGS, State);
		Assert.NotNull(Find("LevelSettings(Clone)"));
		Run("tap btn_Cancel");
		// free mode is locked before level 7 is unlocked
		Run("tap btn_FreeModeMM");
		Assert.NotNull(Find("VideoAdConfirmation(Clone)"));
		Assert.NotNull(Find("MainMenu"));
		UserPrefs.unlockLevelsArrays[0] = 7;
		// With seven levels unlocked, the same tap now enters free mode without a reload.
		Run("tap btn_FreeModeMM");
		Assert.Equal(Variables.ModeType.FREEMODE, Variables.currentModeType);
		Assert.Null(Find("MainMenu"));
		Run("tap btn_Back");
		Run("tap btn_PlayMM");
		Assert.Equal(Variables.ModeType.CAREERMODE, Variables.currentModeType);
		Assert.Equal(GameState.VEHICLESELECTIONMENU, State);
		Assert.NotNull(Find("ModeSelectionMenu"));
		Assert.Equal(1, Logged("MainMenu:Play"));
		// the camera slides to pos1 in 3 s
		Run("run 3.1");
		Assert.True(Vector3.Distance(Find("pos1").transform.position, Find("Main Camera").transform.position) < 0.01f);
	}

	[Fact]
	public void ModeSelection_CareerNextMenu_FreeModeLockedOrRound_BackToMainMenu()
	{
		Run("tap btn_PlayMM");
		Run("tap btn_FreeMode");
		Assert.NotNull(Find("VideoAdConfirmation(Clone)"));
		// Back from mode selection returns to the main menu.
		Run("tap btn_Back");
		Assert.NotNull(Find("MainMenu"));
		Assert.Null(Find("ModeSelectionMenu"));
		Run("tap btn_PlayMM");
		Run("tap btn_Career");
		Assert.NotNull(Find("LevelSelectionMenu"));
		Assert.Null(Find("ModeSelectionMenu"));
		Assert.Equal(1, Logged("ModeSelection:CareerMode"));
		UserPrefs.unlockLevelsArrays[0] = 7;
		Run("load MenuScene");
		Run("tap btn_PlayMM");
		// After the reload with seven levels unlocked, the lock image is hidden.
		Assert.False(Find("FreeModeLock").GetComponent<Image>().enabled);
		Run("tap btn_FreeMode");
		Assert.Equal(GameState.LOADING, State);
		// Loading ends within 1.1 s, in the sea scene.
		Run("run 1.1");
		Assert.Equal("Killer_Whale_Sim2", Application.loadedLevelName);
		Assert.Equal(GameState.GAMEPLAY, State);
		Assert.Equal(Variables.ModeType.FREEMODE, Variables.currentModeType);
		Assert.Equal(1, Logged("GamePlay:FreeMode:Start"));
	}

	[Fact]
	public void LevelSelection_AnUnlockedLevelStartsItsRoundWithItsMission_ALockedOneCant()
	{
		Run("tap btn_PlayMM");
		Run("tap btn_Career");
		// On a fresh save the Level2 tap is refused with this message.
		Assert.Equal("btn_Level2 is not interactable", Run("tap btn_Level2"));
		Run("tap btn_Level1");
		Assert.Equal(GameState.LOADING, State);
		Run("run 1.5");
		Assert.Equal("Killer_Whale_Sim2", Application.loadedLevelName);
		Assert.Equal(GameState.GAMEPLAY, State);
		Assert.Equal(Constants.LevelType.HUMAN_KILLING, Constants.currentLevelType);
		// Level 1 gives a mission count of 3.
		Assert.Equal(3, Variables.currentMissionCount);
		// four levels unlocked: the third starts at its spawn point
		UserPrefs.unlockLevelsArrays[0] = 4;
		Run("load MenuScene");
		Run("tap btn_PlayMM");
		Run("tap btn_Career");
		// With four levels unlocked, Level5 is the first locked one.
		Assert.Equal("btn_Level5 is not interactable", Run("tap btn_Level5"));
		Run("tap btn_Level3");
		Run("run 1.5");
		// currentLevel counts from zero: Level3 sets 2.
		Assert.Equal(2, UserPrefs.currentLevel);
		Assert.Equal(Constants.LevelType.ANIMAL_KILLING, Constants.currentLevelType);
		Assert.Equal(new Vector3(220f, 100f, 100f), Scenes.Player.transform.position);
	}

	[Fact]
	public void SettingsPopup_TogglesSoundMusicRecording_CancelRestoresState()
	{
		// Play then Back leaves the state at VEHICLESELECTIONMENU, the state Play set, and the
		// popup's Cancel returns to it.
		Run("tap btn_PlayMM");
		Run("tap btn_Back");
		Run("tap btn_Settings");
		Assert.Equal("settings-btn-up", Find("SoundToggle").GetComponent<Image>().sprite.name);
		Run("tap SoundToggle");
		Run("tap MusicToggle");
		Run("tap RecordingToggle");
		// Both settings off: every source checked is muted.
		AssertSettings(false, false);
		Run("tap btn_Cancel");
		Assert.Null(Find("LevelSettings(Clone)"));
		Assert.Equal(GameState.VEHICLESELECTIONMENU, State);
		// Cancel closes the popup without undoing the toggles, so the reread values are the
		// toggled ones, with recording now on.
		Reread();
		Assert.False(UserPrefs.isSound);
		Assert.False(UserPrefs.isMusic);
		Assert.True(UserPrefs.recordEnabled);
	}

	[Fact]
	public void SettingsToggles_TurnSoundAndMusicBackOn_AndTheSavedSoundOffShowsOnReopen()
	{
		Run("tap btn_Settings");
		Run("tap SoundToggle");
		Run("tap btn_Cancel");
		// reopened, the popup shows the saved sound off
		Run("tap btn_Settings");
		// The popup shows the sound setting saved before, pressed for off.
		Assert.Equal("settings-btn-press", Find("SoundToggle").GetComponent<Image>().sprite.name);
		Run("tap SoundToggle");
		Run("tap MusicToggle");
		// Two music taps end where they began, on.
		Run("tap MusicToggle");
		AssertSettings(true, true);
		Reread();
		Assert.True(UserPrefs.isSound);
		Assert.True(UserPrefs.isMusic);
	}
}
