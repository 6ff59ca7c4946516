/*
 * Handles the buttons of the in-game exit panel, with the branch chosen by the button GameObject's
 * name. Start pauses play: it sets Variables.isPaused, disables the NewRadar component when a
 * Radar exists, sets Time.timeScale to 0 and mutes music when sound is on. btn_Cancel and
 * btn_Restart get extra setup steps. BtnOnClick restores time and sound, then resumes, restarts or
 * goes home, and in each case destroys the LevelExit object.
 */
using UnityEngine;

public class LevelExitListener : MonoBehaviour
{
	private GameObject manager;
	void  Start ()
	{
		manager = GameObject.FindWithTag("Manager");

		// Name checks select per-button setup. btn_Resume and btn_Home get only the shared pause
		// steps.
		if (gameObject.name.Equals ("btn_Cancel")) {
			SingeltonBase<SubMenuManager>.Instance.EnableBackground();
		}

		if(name.Equals("btn_Restart"))
			{
				SingeltonBase<SoundManager>.Instance.MuteMusic();
				GameObject.FindWithTag("Manager").GetComponent<CameraPositionController>().joystickHide.SetActive(false);
			}

			Variables.isPaused = true;

			if(GameObject.FindGameObjectWithTag("Radar"))
			{
			GameObject.FindGameObjectWithTag("Radar").GetComponent<NewRadar>().enabled = false;
			}

			Time.timeScale = 0f;


		if (UserPrefs.isSound) {
			SingeltonBase<SoundManager>.Instance.muteMusicExceptEffectSource();
		}
	}
	

	public void BtnOnClick()
	{
		// Time is restored before any branch, so resume, restart and home all run unpaused.
		Time.timeScale = 1f;
		if (UserPrefs.isSound) {
			SingeltonBase<SoundManager>.Instance.UnMuteSound ();
			SingeltonBase<SoundManager>.Instance.stopRunSound ();
		}

		//for resume button
		if (name.Equals ("btn_Resume")|| (name.Equals ("btn_Cancel"))) {


			if (GameObject.FindGameObjectWithTag ("Radar"))
			{
				GameObject.FindGameObjectWithTag ("Radar").GetComponent<NewRadar>().enabled = true;
			}
			GameObject.FindWithTag("Hud").GetComponent<EventHandler>().HideHud(true, 1);


			GameObject.FindGameObjectWithTag ("Manager").GetComponent<CameraPositionController> ().joystickHide.SetActive (true);


			Variables.isPaused = false;
			
			

			Destroy (GameObject.FindWithTag ("LevelExit"));
			

				Resources.UnloadUnusedAssets ();
			// Returns to whatever state GameManager reports as previous, not to a fixed state.
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState ());
		}

		//for restart button
		if(name.Equals("btn_Restart"))
		{

			SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();

			GameObject.FindGameObjectWithTag("Loading").GetComponent<LoadingController>().showLoadingScreen();
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);

			SingeltonBase<AdsManager>.Instance.RequestForMopubAd();
			
			Variables.isPaused = false;
			Variables.killCount=0;
		
			
			Destroy(GameObject.FindWithTag("LevelExit"));
			// Application.LoadLevel returns to this method, so the state change and setMissionType
			// below still run here, for the unchanged currentLevel.
			Application.LoadLevel("Killer_Whale_Sim2");
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.GAMEPLAY);
			setMissionType();
		}

		//for home button
		if(name.Equals("btn_Home"))
		{
			Variables.isPaused = false;
			Destroy (GameObject.FindWithTag("LevelExit"));
			SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
			// Home clears Variables and stops the HUD's activity before MenuScene loads, which the
			// resume branch does not do.
			Variables.Reset();
			GameObject.FindWithTag("Hud").GetComponent<EventHandler>().StopEverything();
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("MenuScene");
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND,GameManager.GameState.MAINMENU);
		}
	}

	/// <summary>
	/// Private copy of the level-to-mission mapping. Its rules are documented on the public copy in
	/// LevelCompleteListener.
	/// </summary>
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
}
