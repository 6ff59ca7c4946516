using UnityEngine;
using System.Text.RegularExpressions;

// Keeps the game and sound state across scenes, opens the popup of each state and hands out purchases
public class GameManager : SingeltonBase<GameManager>
{
	public enum GameState
	{
		MAINMENU, VEHICLESELECTIONMENU, LEVELSELECTIONMENU, LOADING, GAMEPLAY, PAUSEMENU,
		LEVELSETTINGS, LEVELCOMPLETE, LEVELFAIL, LOCKEDLEVELUNLOCK, OUTOFCOINS
	}

	public enum SoundState
	{
		NONE, BUTTONCLICKSOUND, MUTESOUND, UNMUTESOUND, MUTEMUSIC, UNMUTEMUSIC, MENUSOUND, GAMEPLAYSOUND,
		LEVELUPSOUND, QUESTCOMPLETIONSOUND, PLAYERRUNSOUND, PLAYERATTACKSOUND, PREYATTACKSOUND, DIGSOUND,
		WATERSPLASHSOUND, HITSOUND, UPGRADESOUND, THUNDERSOUND, PLAYERSCREAM, JUMPSPLASHSOUND, RUNSOUND
	}

	GameState currentGameState = GameState.MAINMENU;
	GameState previousGameState = GameState.MAINMENU;
	SoundState currentSoundState = SoundState.NONE;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	// records the sound state and lets the SoundManager play it
	public void ChangeState(SoundState soundState)
	{
		currentSoundState = soundState;
		SingeltonBase<SoundManager>.Instance.PlaySound();
	}

	// moves to a new state and opens its popup, if it has one
	public void ChangeState(GameState gameState)
	{
		previousGameState = currentGameState;
		currentGameState = gameState;
		string popup = null;
		switch (gameState)
		{
		case GameState.LEVELSETTINGS:
			popup = "LevelSettings";
			break;
		case GameState.PAUSEMENU:
			popup = "LevelExit";
			break;
		case GameState.LEVELCOMPLETE:
			popup = "LevelComplete";
			break;
		case GameState.LEVELFAIL:
			popup = "LevelFail";
			break;
		case GameState.LOCKEDLEVELUNLOCK:
			popup = "LockedLevelUnlock";
			break;
		case GameState.OUTOFCOINS:
			popup = "OutOfCoins";
			break;
		}
		// not again if it is still open, as when a popup above it goes back to its state
		if (popup != null && !GameObject.Find(popup + "(Clone)"))
			Instantiate(Resources.Load("uGUIMenus/" + popup));
	}

	public void ChangeState(SoundState soundState, GameState gameState)
	{
		ChangeState(soundState);
		ChangeState(gameState);
	}

	public GameState GetCurrentGameState()
	{
		return currentGameState;
	}

	public GameState GetPreviousGameState()
	{
		return previousGameState;
	}

	public SoundState GetSoundState()
	{
		return currentSoundState;
	}

	// asks the store for the product and hands its answer on
	public void PurchasePackage(string productId)
	{
		string receipt, error;
		bool success = Billing.Purchase(productId, out receipt, out error);
		PurchaseProductResult(productId, success, receipt, error);
	}

	// a paid product credits the coins and gems its id names, e.g. "coins2500gems8"
	public void PurchaseProductResult(string productId, bool success, string receipt, string error)
	{
		if (!success)
		{
			Debug.Log("Purchase of " + productId + " failed: " + error);
			return;
		}
		UserPrefs.totalCoins += AmountInProductId(productId, "coins");
		UserPrefs.totalGems += AmountInProductId(productId, "gems");
		UserPrefs.Save();
	}

	// the number after the word in the product id, 0 if it has none
	static int AmountInProductId(string productId, string word)
	{
		Match match = Regex.Match(productId, word + "(\\d+)");
		return match.Success ? int.Parse(match.Groups[1].Value) : 0;
	}
}
