/*
 * Shared click handler for the main-menu buttons, each instance acting by its GameObject's name.
 * Play and free mode set the mode type, advance the MenuManager and fly the main camera to the
 * player lineup. Other buttons log an analytics design event, play the click sound and open
 * settings, social pages or a store.
 */
using UnityEngine;
using System.Collections;
using System;

public class MainMenuListener : MonoBehaviour
{
	GameObject[] lionsArray;
	PlayerSelectionCamera moveCamera;

	//MainMenuListener Constructor
	public MainMenuListener ()
	{

	}
	#region MOnoBehaviourMethods

	// Use this for initialization
	void Start ()
	{
		if (gameObject.name.Equals ("btn_PlayMM")) {
		}
		if (gameObject.name.Equals ("btn_PlayMM") && SingeltonBase<GameManager>.Instance.GetPreviousGameState () == GameManager.GameState.PAUSEMENU && Variables.rateCount >= 2) {
		}
		if (gameObject.name == "btn_MoreGames") {
		}
	}
	void PunchLogo ()
	{
		// Rescheduled first, so once started it repeats every 3.5 seconds, each time reporting a
		// successful purchase result to GameManager.
		Invoke ("PunchLogo", 3.5f);
		SingeltonBase<GameManager>.Instance.PurchaseProductResult ("com.brilaro.mermaid.coins2000", true, null, null);
	}

	// Update is called once per frame
	void Update ()
	{
	}
	#endregion
	public void onFreeModeBtnClick ()
	{
		SingeltonBase<GAManager>.Instance.LogDesignEvent ("MainMenu:FreeMode");
		// Example: a first entry of 7 opens free mode; 6 or less spawns the video-ad confirmation
		// prefab from Resources instead.
		if (UserPrefs.unlockLevelsArrays [0] > 6) {
			Variables.currentModeType = Variables.ModeType.FREEMODE;
			SingeltonBase<MenuManager>.Instance.SwitchNextMenu ();
			TweenCamera ();
		} else {
			Instantiate (Resources.Load ("uGUIMenus/VideoAdConfirmation"));
		}
	}
	static bool isDisable = false;
	#region OnClick Event of Main Menu

	/// <summary>
	///  Handles all the buttons in mainmenu
	/// </summary>
	public void BtnOnClick ()
	{
		// Career mode is set and GameManager moved to vehicle selection before the menu switch and
		// camera tween.
		if (name.Equals ("btn_PlayMM")) {//Choice to play the mode
			Variables.currentModeType = Variables.ModeType.CAREERMODE;
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("MainMenu:Play");
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.GameState.VEHICLESELECTIONMENU);
			SingeltonBase<MenuManager>.Instance.SwitchNextMenu ();
			TweenCamera ();
		} else if (name.Equals ("btn_Settings")) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("MainMenu:Settings");
			ShowSettingMenu ();

		} else if (name.Equals ("btn_Facebook")) {
			// This branch logs two design events, a generic one and then the specific one.
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("Mainmenu");
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("MainMenu:Facebook");
			ShowFacebook ();
		} else if (name.Equals ("btn_Twitter")) {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("MainMenu:Twitter");
			ShowTwitter ();
		} else if (name.Equals ("btn_MoreGames")) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("MainMenu:MoreGames");
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);
			MoreGames ();
		}



	}

	void PlayRoar ()
	{
		
	
	}
	#endregion
	#region Methods For Extra Buttons
	#region Social
	/// <summary>
	/// Opens up the facebook page
	/// </summary>
	public void ShowFacebook ()
	{
		// The flag is set in UserPrefs but not saved by this method.
		UserPrefs.isFbFan = true;
		Application.OpenURL ("http://www.facebook.com/100000000000001");
	}
	/// <summary>
	/// Opens up the ttwiiter page
	/// </summary>
	public void ShowTwitter ()
	{
		UserPrefs.isTwitterAnnouncer = true;
		Application.OpenURL ("http://www.twitter.com/Brilaro");
	}
	#endregion
	#region Settings
	//On Click Open up the Settings Menu
	/// <summary>
	///  opens up the options menu
	/// </summary>
	public void ShowSettingMenu ()
	{
		// This overload takes the click sound and the settings game state in one call.
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSETTINGS);
	}
	#endregion
	#region MoreGames
	/// <summary>
	/// Open url on click
	/// </summary>
	public void MoreGames ()
	{
		// Amazon builds open the Amazon app store scheme; all other builds open the Google Play
		// developer page.
		if (UserPrefs.isAmazonBuild) {
			Application.OpenURL ("amzn://apps/android?s=com.brilaro");
		} else {
			Application.OpenURL ("https://play.google.com/store/apps/dev?id=1000000000000000001");
		}
	}
	public void DisableSignInButton ()//Hide sign in button
	{
		// Only the More Games object hides itself, and only when the user is signed in to Google.
		if (UserPrefs.isGoogleSignedIn && gameObject.name.Equals ("btn_MoreGames")) {
			gameObject.SetActive (false);
		}
	}
	#endregion

	#endregion
	#region TweenCamera
	/// <summary>
	/// Slides to play Mode
	/// </summary>
	public void TweenCamera ()
	{
		// A three-second move to the pos1 marker, turning to face the second child of MenuPlayers;
		// GameObject.Find only sees active objects, so these and Main Camera must be active.
		Hashtable h_args = new Hashtable ();
		h_args.Add ("time", 3);
		h_args.Add ("axis", "x");
		h_args.Add ("looktarget", GameObject.Find ("MenuPlayers").transform.GetChild (1).position);
		h_args.Add ("position", GameObject.Find ("pos1").gameObject.transform.position);
	
		iTween.MoveTo (GameObject.Find ("Main Camera"), h_args);
	}
	#endregion
	internal static void InitializeLabels ()
	{
	}
}
