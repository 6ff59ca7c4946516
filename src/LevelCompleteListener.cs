/*
 * Runs the level-complete panel. Start logs the finished level, mutes music except effects, hides
 * the gameplay controls and pauses when a Radar object exists, plays a sound, then raises the
 * current episode's saved unlock count and saves. Each button handler disables the three panel
 * buttons, shows a level-end ad and sets Time.timeScale back to 1. Home, Retry and Next then
 * change game state and load a scene, while Close does not. Retry and Next call setMissionType
 * before loading, so Constants.currentLevelType and Variables.currentMissionCount match the level
 * about to play.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelCompleteListener : MonoBehaviour
{
	void  Start ()
	{
		// The analytics event uses the 1-based level number, so index 4 is logged as level 5.
		SingeltonBase<GAManager>.Instance.LogDesignEvent("GamePlay:LevelComplete " + (UserPrefs.currentLevel + 1));
		
		SingeltonBase<SoundManager>.Instance.muteMusicExceptEffectSource();

		// FindWithTag returns null when no active object has the tag. Without a Radar, none of the
		// HUD, joystick or pause steps below run. With one, the Hud, Joystick and Manager objects
		// must also exist.
		if (GameObject.FindWithTag ("Radar")) {
			GameObject.FindWithTag ("Radar").SetActive (false);
			GameObject.FindWithTag ("Hud").GetComponent<CanvasGroup>().alpha = 0f;
			GameObject.FindWithTag ("Joystick").SetActive (false);
			GameObject.FindWithTag ("Manager").GetComponent<PauseResume> ().pauseGame ();
		}
		SingeltonBase<SoundManager>.Instance.playOtherSound(1);

		// Unlocks one more level only when the furthest unlocked level was just beaten. Example:
		// currentLevel 4 with value 5 becomes 6. Replaying an earlier level or finishing index 17
		// leaves it unchanged. Only the current episode's entry is touched here.
		if (UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] == UserPrefs.currentLevel + 1 && UserPrefs.currentLevel < 17)
		{
			UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] = UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] + 1;
		}
		
		// Saved on every completion, whether or not the unlock count changed above.
		UserPrefs.Save();
		// Index 17 is an episode's last level. Next is hidden and disabled, and Home and Retry are
		// moved to fill its place.
		if (UserPrefs.currentLevel == 17)
		{
			GameObject.Find("btn_Next").GetComponent<Image>().enabled=false;
			GameObject.Find("btn_Next").GetComponent<Button>().interactable=false;
			GameObject.Find ("btn_Home").GetComponent<RectTransform>().anchoredPosition = new Vector2(-88f,-146f);
			GameObject.Find ("btn_Retry").GetComponent<RectTransform>().anchoredPosition = new Vector2(59f,-146f);
		}
    }

	public void onHomeBtnClick()
	{
		if (UserPrefs.isSound) {
			SingeltonBase<SoundManager>.Instance.UnMuteSound ();
			SingeltonBase<SoundManager>.Instance.stopRunSound ();
		}
		setInteractable();
		SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();

		// Time.timeScale is global and persists across scene loads, so it is reset before leaving
		// the panel.
		Time.timeScale = 1f;
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
		Application.LoadLevel ("MenuScene");

	}
	
	public void onRetryBtnClick()
	{
		if (UserPrefs.isSound) {
			SingeltonBase<SoundManager>.Instance.UnMuteSound ();
			SingeltonBase<SoundManager>.Instance.stopRunSound ();
		}
		GameObject.FindGameObjectWithTag("Loading").GetComponent<LoadingController>().showLoadingScreen();
		setInteractable();
		SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();

		Time.timeScale = 1f;
			
		// Recomputes the mission from the unchanged currentLevel, so the reloaded level keeps its
		// type and target count.
		setMissionType();
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOADING);
		StartCoroutine (SingeltonBase<MenuManager>.Instance.LoadScene (1f));
	
	}
	
	public void onNextBtnClick()
	{
		if (UserPrefs.isSound) {
			SingeltonBase<SoundManager>.Instance.UnMuteSound ();
			SingeltonBase<SoundManager>.Instance.stopRunSound ();
		}
		GameObject.FindGameObjectWithTag("Loading").GetComponent<LoadingController>().showLoadingScreen();
		setInteractable();
		SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();

		Time.timeScale = 1f;
		NextLevel();
	}

	/// <summary>
	/// Close keeps the scene and game state as they are. It only restores time and frees unused
	/// assets after the ad call.
	/// </summary>
	public void onCloseBtnClick()
	{	
		setInteractable();

		SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
		Time.timeScale =1f;
		Resources.UnloadUnusedAssets();
	}


	/// <summary>
	/// Disables all three panel buttons so a further tap cannot start a second handler while the ad
	/// or scene load is under way. GameObject.Find only sees active objects, so all three must be
	/// active here.
	/// </summary>
	private void setInteractable()
	{	
		GameObject.Find("btn_Next").GetComponent<Button>().interactable=false;
		GameObject.Find("btn_Home").GetComponent<Button>().interactable=false;
		GameObject.Find("btn_Retry").GetComponent<Button>().interactable=false;
	}


	void NextLevel()
	{
		// Only currentLevel 17 takes the episode branch. episodeUnlockArray is indexed with
		// currentEpisode, one past the current episode's index currentEpisode-1. Example with
		// three episodes: currentEpisode 2 flags slot 2 and reloads gameplay at level 0, while
		// currentEpisode 3 fails the length check and goes to the menu.
		if (UserPrefs.currentLevel + 1 >= 18)
		{
			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length)
			{
				
				UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;
				
				UserPrefs.currentLevel = 0;
				
				UserPrefs.Save();
				
				setMissionType();

				Resources.UnloadUnusedAssets();
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
				StartCoroutine (SingeltonBase<MenuManager>.Instance.LoadScene (0f));
			}
			else
			{
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
				Application.LoadLevel("MenuScene");
			}
			
		}
		else
		{
			// In this branch currentLevel is at most 16, so the guard holds and the level goes up
			// by one (5 becomes 6) before its mission is set.
			if (UserPrefs.currentLevel < 17)
			{
				UserPrefs.currentLevel ++;
			}
			
			setMissionType();

					Resources.UnloadUnusedAssets();
				SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
				StartCoroutine (SingeltonBase<MenuManager>.Instance.LoadScene (0f));
		
		}
	}

	/// <summary>
	/// Advances the level, capped at 17. It then opens vehicle selection in MenuScene or loads
	/// gameplay directly, depending on isVehicleMenuPresent.
	/// </summary>
	void LevelOfNextEp()
	{
		if (UserPrefs.currentLevel < 17)
		{
			UserPrefs.currentLevel ++;
		}
		
		if (SingeltonBase<MenuManager>.Instance.isVehicleMenuPresent) {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.VEHICLESELECTIONMENU);
			Application.LoadLevel ("MenuScene");
		} else {
			
			Resources.UnloadUnusedAssets();
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
			StartCoroutine (SingeltonBase<MenuManager>.Instance.LoadScene (0f));
		}
	}
	
	/// <summary>
	/// Acts only when currentLevel is 18 or more and a further episode exists. Example:
	/// currentEpisode 2 flags episodeUnlockArray[2], writes 6 to unlockLevelsArrays[1] and 1 to
	/// unlockLevelsArrays[2], then saves.
	/// </summary>
	void UnlockNextEpisode()
	{
		
		if (UserPrefs.currentLevel >= 18)
		{
			
			Debug.Log("Next Episode Unlocked");
			
			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length)
			{
				
				UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;
				
				UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] = 6;
				UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode] = 1;
				UserPrefs.Save();
			}
			
		}
	}


	/// <summary>
	/// Maps the 0-based level to a mission type. Indices 4 and 9, and any value outside 0..17,
	/// become BOAT_DESTRUCTION. The target count row uses currentEpisode-1, so currentEpisode must
	/// be at least 1. The same copy exists in the other two listeners, so keep all three in step.
	/// The level-selection menu calls this one.
	/// </summary>
	public static void setMissionType()
	{
		if(UserPrefs.currentLevel == 0 ||UserPrefs.currentLevel == 1 ||UserPrefs.currentLevel == 6 ||UserPrefs.currentLevel == 10 || UserPrefs.currentLevel == 12 || UserPrefs.currentLevel == 14 || UserPrefs.currentLevel == 16 ){
			Constants.currentLevelType = Constants.LevelType.HUMAN_KILLING;
		}
		else if(UserPrefs.currentLevel == 2 ||UserPrefs.currentLevel == 7 ||UserPrefs.currentLevel == 11 ||UserPrefs.currentLevel == 13 ||UserPrefs.currentLevel == 17 || UserPrefs.currentLevel == 5) {
			Constants.currentLevelType = Constants.LevelType.ANIMAL_KILLING;
		}
		else if(UserPrefs.currentLevel == 8 || UserPrefs.currentLevel == 15 || UserPrefs.currentLevel == 3){
			Constants.currentLevelType = Constants.LevelType.DOLPHIN_EATING;
		}
		else {
			Constants.currentLevelType = Constants.LevelType.BOAT_DESTRUCTION;
		}
		// Example: episode 2 at level index 3 reads totalFoodPerLevel[1, 3].
		Variables.currentMissionCount= Constants.totalFoodPerLevel[UserPrefs.currentEpisode-1, UserPrefs.currentLevel];
	}
}
