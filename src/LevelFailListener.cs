/*
 * Runs the level-failed panel for career and free mode. Start logs the failure. In free mode it
 * also pays coins for kills, hides Skip and Retry, and swaps the panel images. In every mode it
 * then plays the fail sound, hides Skip on the last level, and turns off the joystick and radar.
 * Home, Retry and Close restore Time.timeScale and destroy the LevelFail object. Skip checks the
 * unlock count and coins to continue, offer a locked-level unlock or report too few coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFailListener : MonoBehaviour
{
	public GameObject coinsTextAndImage, FreeModeImage, LevelFailImage;
	void  Start ()
	{
		// Career mode logs the 1-based level. Any other mode takes the free-mode path.
		if (Variables.currentModeType.Equals (Variables.ModeType.CAREERMODE)) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent("GamePlay:LevelFailed " + (UserPrefs.currentLevel + 1));
		} else 
		{
			SingeltonBase<GAManager>.Instance.LogDesignEvent("GamePlay:FreeMode:Death");
			if(coinsTextAndImage != null)
			{
				coinsTextAndImage.SetActive(true);
			}
			GameObject.Find("btn_Skip").GetComponent<Image>().enabled=false;
			GameObject.Find("btn_Skip").GetComponent<Button>().interactable=false;
			GameObject.Find("btn_Retry").GetComponent<Image>().enabled=false;
			GameObject.Find("btn_Retry").GetComponent<Button>().interactable=false;
			GameObject.Find ("btn_Home").GetComponent<RectTransform>().anchoredPosition = new Vector2(-5f,-160.7f);

			if(coinsTextAndImage != null)
			{
				// Ten coins per kill: killCount 7 shows "+70" and adds 70 to totalCoins, which is
				// saved immediately.
				coinsTextAndImage.GetComponentInChildren<Text>().text = "+"+ Variables.killCount*10;
			}
			UserPrefs.totalCoins += Variables.killCount*10;
			UserPrefs.Save();

			if(FreeModeImage != null)
			{
				FreeModeImage.SetActive(true);
			}
			if(LevelFailImage != null)
			{
				LevelFailImage.SetActive(false);
			}
		}
		SingeltonBase<SoundManager>.Instance.playOtherSound(0);

		// This runs after the free-mode block, so in free mode on level 17 Home ends at (-104,
		// -160.7), not (-5, -160.7).
		if (UserPrefs.currentLevel == 17)
		{
			GameObject.Find("btn_Skip").GetComponent<Image>().enabled=false;
			GameObject.Find("btn_Skip").GetComponent<Button>().interactable=false;
			GameObject.Find ("btn_Home").GetComponent<RectTransform>().anchoredPosition = new Vector2(-104f,-160.7f);
			GameObject.Find ("btn_Retry").GetComponent<RectTransform>().anchoredPosition = new Vector2(56f,-160.7f);

			
		}
		// No null check here, so an active Joystick-tagged object must exist when the panel
		// starts.
		GameObject.FindWithTag("Joystick").SetActive (false);

		if (GameObject.FindWithTag ("Radar")) {
			GameObject.FindWithTag ("Radar").SetActive (false);
		}
		SingeltonBase<SoundManager>.Instance.muteMusicExceptEffectSource();
	}
	
	public void onHomeBtnClick()
	{
		if (UserPrefs.isSound) {
			SingeltonBase<SoundManager>.Instance.UnMuteSound ();
			SingeltonBase<SoundManager>.Instance.stopRunSound ();
		}

		SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
		Time.timeScale = 1f;

		Resources.UnloadUnusedAssets ();
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
		Application.LoadLevel ("MenuScene");
		Destroy(GameObject.FindWithTag ("LevelFail"));
	}
		
	public void onRetryBtnClick()
	{
		if (UserPrefs.isSound) {
			SingeltonBase<SoundManager>.Instance.UnMuteSound ();
			SingeltonBase<SoundManager>.Instance.stopRunSound ();
		}
		GameObject.FindGameObjectWithTag("Loading").GetComponent<LoadingController>().showLoadingScreen();
		SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();

		Time.timeScale =1f;

		// The HUD and panel are destroyed and the mission recomputed for the same currentLevel
		// before the one-second delayed load starts.
		Destroy(GameObject.FindWithTag("Hud"));
		Resources.UnloadUnusedAssets();
		setMissionType();
		Destroy(GameObject.FindWithTag("LevelFail"));
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOADING);
		StartCoroutine (SingeltonBase<MenuManager>.Instance.LoadScene (1f));
	}

	public void onSkipBtnClick()
	{
		// The flag is set before ShowSkipMenu, so it holds in every outcome, including those that
		// only change state.
		Variables.isLevelSkippedFromGameplay = true;
		SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
		Time.timeScale = 1f;
		ShowSkipMenu();
	}

	public void onCloseBtnClick()
	{	

		SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
		Time.timeScale =1f;
		Resources.UnloadUnusedAssets();
		Destroy(GameObject.FindWithTag("LevelFail"));
	}
	
	
	private void setInteractable()
	{	
		GameObject.Find("btn_Skip").GetComponent<Button>().interactable=false;
		GameObject.Find("btn_Home").GetComponent<Button>().interactable=false;
		GameObject.Find("btn_Retry").GetComponent<Button>().interactable=false;
	}

	void ShowSkipMenu()
	{
		// Chooses among four outcomes. currentLevel 18 or above goes to the menu. If the next
		// level is already unlocked, it plays at once: currentLevel 3 with an unlock count of 6
		// gives 4 < 6. With a count of 4, 50 or more coins leads to LOCKEDLEVELUNLOCK, and fewer
		// leads to OUTOFCOINS.
		if (UserPrefs.currentLevel + 1 > 18)
		{
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
			Application.LoadLevel("MenuScene");
		}
		else if (UserPrefs.currentLevel + 1 <UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1])
		{
			NextLevel();
		}
		else if(UserPrefs.totalCoins>=50){
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOCKEDLEVELUNLOCK);
		}
		else{
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.OUTOFCOINS);
		}
		
	}
	/// <summary>
	/// This copy increments currentLevel with no upper cap, unlike the one in
	/// LevelCompleteListener.
	/// </summary>
	void LevelOfNextEp()
	{
		UserPrefs.currentLevel ++;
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
	/// Same unlock steps as in LevelCompleteListener: it acts only when currentLevel is 18 or more
	/// and a further episode exists.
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
	private void setMissionType()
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
		Variables.currentMissionCount= Constants.totalFoodPerLevel[UserPrefs.currentEpisode-1, UserPrefs.currentLevel];
	}
	
	public void NextLevel()
	{
		// Sound is unmuted and the loading screen shown before either branch, including the one
		// that ends in the menu.
		if (UserPrefs.isSound) {
			SingeltonBase<SoundManager>.Instance.UnMuteSound ();
		}
		GameObject.FindGameObjectWithTag("Loading").GetComponent<LoadingController>().showLoadingScreen();
		// Past index 17 it flags the next episode and moves on to its level 0. When no episode is
		// left, the player goes to the menu.
		if (UserPrefs.currentLevel + 1 >= 18)
		{
			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length)
			{
				
				UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;
				// currentEpisode is raised before setMissionType, so the target comes from the new
				// episode's row. Example with three episodes: currentEpisode 1 flags
				// episodeUnlockArray[1], becomes 2, and reads totalFoodPerLevel[1, 0].
				UserPrefs.currentEpisode ++;
				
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
				Application.LoadLevel ("MenuScene");
			}
		}
		else
		{
			// Here currentLevel is at most 16, so it always advances by one.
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

}
