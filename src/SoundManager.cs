using UnityEngine;

/// <summary>
/// Persists across scene loads (see Start) and owns four audio outputs: this object's own
/// AudioSource plus the three assigned sources for background, effects and the run loop.
/// </summary>
public class SoundManager : SingeltonBase<SoundManager> {

    public AudioClip levelUpSound;				//	Sound for Level up
	public AudioClip buttonClickSound;			//	ButtonClickSound for onclick of buttons
	public AudioClip menuBGSound;				//	BG sound for the menu screen
	public AudioClip gamePlayBGSound;			//	BG sound in the game screen
	public AudioClip questCompletionSound;		//	sound when quest is completed
	public AudioClip questFailSound;			//	sound when quest is not completed
	public AudioClip upgradeSound;				//	sound when the levelUP button is pressed
	public AudioClip playerScream;				//	player scream sound
	public AudioClip nightBGSound;              //	player night bg
	public AudioClip thunderSound;				//	thunder sound on switching to night mode
	public AudioClip rainSound;                 //	sound for the rainy weather
	public AudioClip playerRunSound;			//	running sound of the player
	public AudioClip attackSound;				//	sound when the player attacks the ememy
	public AudioClip waterSplashSound;			//	sound when player fell into the water
	public AudioClip hitSound;					//	sound when enemy hits the player
	public AudioClip jumpSplashSound;			//	sound when player jumps in the water
	public AudioClip man;

    //Audio of Objects
	public AudioClip woman;
	public AudioClip dolphin;
	public AudioClip shooterSound;
	public AudioClip coin1;
	public AudioClip coin2;
	public AudioClip coin3;
	public AudioClip gem;
	public AudioClip boatHitSound;
	public AudioSource gamePlayEffectsSource;
	public AudioSource BackgroundSoundSource;
    public AudioSource runSoundSource;
	private bool isGamePlaySound = false;
	public bool isDualSound = true;

	//-----------------------------------------------------------
	//function to call play game sounds and level effect sounds
	//-----------------------------------------------------------
	private void Awake()
	{
		// Runs in Awake so a saved sound-off setting mutes every source before Start can begin the
		// background track.
		if (UserPrefs.isSound == false) {
			MuteSound();	// mutefunction
		}
	}
	private void Start()
	{
		// Keeps this manager, and any clip playing on its sources, alive when a new scene loads.
		DontDestroyOnLoad (this);

		// With dual sound the gameplay track starts at once on the background source. Otherwise
		// the clip is only assigned and nothing plays until something calls Play on that source.
		if (isDualSound) {
			BackgroundSoundSource.clip = gamePlayBGSound;
			BackgroundSoundSource.Play();  //function call for playing the MenuBGsoung
			isGamePlaySound=false;
		}
		else
		{
			BackgroundSoundSource.clip = gamePlayBGSound;
			isGamePlaySound=true;

		}

	}

	//	ANIMATION SOUND
	public void playHumanSound (int soundEffectID)
	{
		// Ids other than 0 and 1 play nothing.
		switch (soundEffectID) {
		case 0: // Male Human
			gamePlayEffectsSource.PlayOneShot (man);
			break;

		case 1: // Female Human
			gamePlayEffectsSource.PlayOneShot (woman);
			break;

		}
	}

	public void playDolphinSound ()
	{
		gamePlayEffectsSource.PlayOneShot (dolphin);
	}

	public void playShooterSound ()  // theis wen all shrks come
	{
		gamePlayEffectsSource.PlayOneShot (shooterSound);
	}

	//	COLLECTIBLE SOUND
	public void playCollectibleSound (int soundEffecID) {
		// Ids outside 0 to 3 play nothing.
		switch (soundEffecID) {
		case 0: // Coin 1
			gamePlayEffectsSource.PlayOneShot (coin1);
			break;

		case 1: // Coin 2
			gamePlayEffectsSource.PlayOneShot (coin2);
			break;

		case 2: // Coin 3
			gamePlayEffectsSource.PlayOneShot (coin3);
			break;

		case 3: // Gem
			gamePlayEffectsSource.PlayOneShot (gem);
			break;

		}
	}

	//	WORKING - HIT SOUND APPEAR ON NON-LIVING COLLIDERS
	public void playNonLivingSound (int soundEffectID) {
		switch (soundEffectID) {
		case 0: // Boat hit
			gamePlayEffectsSource.PlayOneShot (boatHitSound);
			break;
		}
	}

	//	DAMAGED SOUND
	public void playHealthSound () {
	}

	public void stopHealthSound () {
	}

	//	OTHER SOUND
	public void playOtherSound (int soundEffectID) {
		switch (soundEffectID) {
		case 0: // questFail
			gamePlayEffectsSource.PlayOneShot (questFailSound);
			break;

		case 1: // questCompleted
			gamePlayEffectsSource.PlayOneShot (questCompletionSound);
			break;
		}
	}




	//------------------------------------------------------------
	//	PlAYS ANY SOUND
	//------------------------------------------------------------
	public void PlaySound()
	{

		// Dispatches on the state GameManager currently holds, so callers must set that state
		// before calling this. States with no case, or with an empty case, play nothing.
		switch(GameManager.Instance.GetSoundState())
		{

		case GameManager.SoundState.BUTTONCLICKSOUND:
			ButtonClickSound(); // function call to play the ButtonClickSound ON ALL BUTTONS EXCEPT THE TOGGLE
			break;
		case GameManager.SoundState.MUTESOUND:
			MuteSound();  // function call to play the MuteSound on toggle
			break;
		case GameManager.SoundState.UNMUTESOUND:
			UnMuteSound();// function call to play the UnMuteSound on toggle
			break;
		case GameManager.SoundState.MUTEMUSIC:
			MuteMusic();  // function call to play the MuteMusic on toggle
			break;
		case GameManager.SoundState.UNMUTEMUSIC:
			UnMuteMusic();// function call to play the UnMuteMusic on toggle
			break;
        case GameManager.SoundState.LEVELUPSOUND:
			break;
        case GameManager.SoundState.QUESTCOMPLETIONSOUND:  // // function call to play the QuestCompletionSound
			gamePlayEffectsSource.PlayOneShot (questCompletionSound);
			break;
        // This is a one-shot on the effects source. RUNSOUND instead drives the separate run
        // source, which stopRunSound can stop.
        case GameManager.SoundState.PLAYERRUNSOUND: // function call to play the PlayerRunSound
			gamePlayEffectsSource.PlayOneShot (playerRunSound);
			break;
        case GameManager.SoundState.PLAYERATTACKSOUND:  // function call to play the AttackSound
			gamePlayEffectsSource.PlayOneShot (attackSound);
			break;
        case GameManager.SoundState.DIGSOUND:
			break;
        case GameManager.SoundState.WATERSPLASHSOUND:   // function call to play the waterSplashSou
			gamePlayEffectsSource.PlayOneShot (waterSplashSound);
			break;
        case GameManager.SoundState.HITSOUND:   // function call to play the HitSound
			gamePlayEffectsSource.PlayOneShot (hitSound);
			break;
        case GameManager.SoundState.UPGRADESOUND:   // function call to play the upgradeSoundw
			gamePlayEffectsSource.PlayOneShot (upgradeSound);
			break;
        case GameManager.SoundState.THUNDERSOUND:   // function call to play the ThunderSound
			gamePlayEffectsSource.PlayOneShot (thunderSound);
			break;
        case GameManager.SoundState.PLAYERSCREAM:   // function call to play the PlayerScreamSound
			gamePlayEffectsSource.PlayOneShot (playerScream);
			break;
        case GameManager.SoundState.JUMPSPLASHSOUND:    // function call to play the JumpSplashSound
			gamePlayEffectsSource.PlayOneShot (jumpSplashSound);
			break;
        case GameManager.SoundState.RUNSOUND:       // function call to play the RunSound
            playRunSound();
            break;

        }
	}

	public void setGameLevelSounds(GameManager.SoundState soundState)
	{
		if(soundState==GameManager.SoundState.MENUSOUND)
		{
			PlayMenuBGSound(); // function call to play the BG menu sound
		}
		else if(soundState==GameManager.SoundState.GAMEPLAYSOUND)
		{
			PlayGamePlaySound(); // function call to play the COMMMON GAMEPLAY BG sound
		}
		
	}








	//---------------------------------------------------------------------
	//	Plays ButtonClickSound for onclick of buttons
	//---------------------------------------------------------------------
	void ButtonClickSound()
	{
		gamePlayEffectsSource.PlayOneShot (buttonClickSound);
	}
	//------------------------------------------------------------------
	//	Plays No sound
	//------------------------------------------------------------------
	void MuteSound()  // here we mute wave clips
	{
		// Muting all four sources covers both music and effects. Music-only muting touches just
		// this object's own source.
		GetComponent<AudioSource>().mute = true;  // mute wave clips
		BackgroundSoundSource.mute = true;  // mute backgeound sound
		gamePlayEffectsSource.mute = true;  // mute attck,splash sound
		runSoundSource.mute = true;

	}
	/// <summary>
	/// Clears mute on all four sources, including the music source, so a separate music-off setting
	/// is lost after this call.
	/// </summary>
	public void UnMuteSound()
	{
		GetComponent<AudioSource>().mute = false;
		BackgroundSoundSource.mute = false;
		gamePlayEffectsSource.mute = false;
		runSoundSource.mute = false;


	}
	/// <summary>
	/// Mutes this object's own AudioSource and BackgroundSoundSource, so the gameplay track
	/// started in Start is silent too; effects and the run loop stay audible.
	/// </summary>
	public void MuteMusic()  // here we mute wave clips only
	{
		GetComponent<AudioSource>().mute = true;
		BackgroundSoundSource.mute = true;
	}
	public void UnMuteMusic()
	{
		GetComponent<AudioSource>().mute = false;
		BackgroundSoundSource.mute = false;
	}








	//------------------------------------------------------------------
	//	Plays BGSound for MenuScreen
	//------------------------------------------------------------------
	void PlayMenuBGSound()
	{
		// Plays whatever clip this object's own AudioSource holds. No clip is assigned here.
		GetComponent<AudioSource>().Play();  //function call for playing the effects
	}
	//------------------------------------------------------------------
	//	Plays BGSound for GamePlayScreen
	//------------------------------------------------------------------
	void PlayGamePlaySound()
	{
    }
    void dontPlaySound()   
    {
    }

	//-------------------------------------------------------------------
	//	Plays RunSounds
	//-------------------------------------------------------------------
	public void playRunSound()
	{  
        // The guard lets this be called every frame while running without restarting the clip from
        // the beginning.
        if(!runSoundSource.isPlaying)
        {
            runSoundSource.GetComponent<AudioSource>().clip = playerRunSound;
            runSoundSource.GetComponent<AudioSource>().Play();
        }
    }
    //------------------------------------------------------------------
    //	Plays BGSound for Night
    //-------------------------------------------------------------------
    void PlayNightBGSound()
    {
        // Replays the clip already on this object's own source. nightBGSound is not assigned here.
        GetComponent<AudioSource>().Play();  //function call for playing the NightBgsound
    }
    public void stopRunSound()
    {
        // Only stops the run source. A run clip already sent as a one-shot on the effects source
        // plays to its end.
        runSoundSource.GetComponent<AudioSource>().Stop();
    }

    /// <summary>
    /// Leaves the effects source audible so hits and pickups still sound while all music and the
    /// run loop are silent.
    /// </summary>
    public void muteMusicExceptEffectSource()
    {
        GetComponent<AudioSource>().mute = true;  // mute wave clips
        BackgroundSoundSource.mute = true;  // mute backgeound sound
        runSoundSource.mute = true;

    }
}
