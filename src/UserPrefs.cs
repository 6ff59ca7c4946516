/*
 * Keeps the player's progress and settings in static fields and mirrors them to Unity's
 * PlayerPrefs, one key per field named like the field. Load fills every field from its saved value
 * or a new player's default. Save writes every field back and flushes, so a caller's change, such
 * as spending coins, lasts only after Save. Ints and bools are stored as ints, while the arrays,
 * the mermaid list and the prop table are stored as JSON strings through Newtonsoft.Json.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

// The player's saved progress, kept in PlayerPrefs; loaded on first use
public static class UserPrefs
{
	public static int currentLevel;						//	0-based level within the episode
	public static int currentEpisode;					//	1-based
	public static int[] unlockLevelsArrays;				//	levels unlocked in each episode
	public static bool[] episodeUnlockArray;
	public static int totalCoins;
	public static int totalGems;
	public static int hints;
	public static bool isSound;
	public static bool isMusic;
	public static bool recordEnabled;
	public static bool isTutorialFinished;
	public static bool isFirstTimeJoystickMove;
	public static bool isFirstTimeBiteMove;
	public static bool isFirstTimeGrabMove;
	public static bool isFbFan;
	public static bool isTwitterAnnouncer;
	public static bool isRatesUS;
	public static bool isGoogleSignedIn;
	public static bool isAmazonBuild;
	public static List<Cat> catData;					//	the mermaid data, null until made
	public static Hashtable decorationPropsUnlockArray;	//	prop name -> unlocked

	static UserPrefs()
	{
		Load();
	}

	// a new player's values, then whatever was saved
	public static void Load()
	{
		currentLevel = PlayerPrefs.GetInt("currentLevel", 0);
		currentEpisode = PlayerPrefs.GetInt("currentEpisode", 1);
		// A new player gets one episode with one level unlocked, so the level-selection menu
		// enables only btn_Level1 (level 0 < 1); the array is indexed by currentEpisode - 1.
		unlockLevelsArrays = JsonConvert.DeserializeObject<int[]>(PlayerPrefs.GetString("unlockLevelsArrays", "[1]"));
		// A new player has only the first episode open.
		episodeUnlockArray = JsonConvert.DeserializeObject<bool[]>(PlayerPrefs.GetString("episodeUnlockArray", "[true]"));
		totalCoins = PlayerPrefs.GetInt("totalCoins", 0);
		totalGems = PlayerPrefs.GetInt("totalGems", 0);
		hints = PlayerPrefs.GetInt("hints", 0);
		isSound = GetBool("isSound", true);
		isMusic = GetBool("isMusic", true);
		recordEnabled = GetBool("recordEnabled", false);
		isTutorialFinished = GetBool("isTutorialFinished", false);
		isFirstTimeJoystickMove = GetBool("isFirstTimeJoystickMove", true);
		isFirstTimeBiteMove = GetBool("isFirstTimeBiteMove", true);
		isFirstTimeGrabMove = GetBool("isFirstTimeGrabMove", true);
		isFbFan = GetBool("isFbFan", false);
		isTwitterAnnouncer = GetBool("isTwitterAnnouncer", false);
		isRatesUS = GetBool("isRatesUS", false);
		isGoogleSignedIn = GetBool("isGoogleSignedIn", false);
		isAmazonBuild = GetBool("isAmazonBuild", false);

		// Cleared first so that a Load with no saved list drops one already in memory.
		catData = null;
		if (PlayerPrefs.HasKey("catData"))
			catData = JsonConvert.DeserializeObject<CatSerializer>(PlayerPrefs.GetString("catData")).catData;

		// A saved table replaces these defaults whole, so a prop missing from the saved data is
		// not in the table at all.
		decorationPropsUnlockArray = new Hashtable
		{
			{ "Mirror", false }, { "piano", false }, { "linen_cabinet", false },
			{ "linen_cabinet1", false }, { "Settee", false }, { "MermaidBed", false }
		};
		if (PlayerPrefs.HasKey("decorationPropsUnlockArray"))
			decorationPropsUnlockArray = JsonConvert.DeserializeObject<DecorationPropsSerializer>(PlayerPrefs.GetString("decorationPropsUnlockArray")).propsData;
	}

	public static void Save()
	{
		PlayerPrefs.SetInt("currentLevel", currentLevel);
		PlayerPrefs.SetInt("currentEpisode", currentEpisode);
		PlayerPrefs.SetString("unlockLevelsArrays", JsonConvert.SerializeObject(unlockLevelsArrays));
		PlayerPrefs.SetString("episodeUnlockArray", JsonConvert.SerializeObject(episodeUnlockArray));
		PlayerPrefs.SetInt("totalCoins", totalCoins);
		PlayerPrefs.SetInt("totalGems", totalGems);
		PlayerPrefs.SetInt("hints", hints);
		SetBool("isSound", isSound);
		SetBool("isMusic", isMusic);
		SetBool("recordEnabled", recordEnabled);
		SetBool("isTutorialFinished", isTutorialFinished);
		SetBool("isFirstTimeJoystickMove", isFirstTimeJoystickMove);
		SetBool("isFirstTimeBiteMove", isFirstTimeBiteMove);
		SetBool("isFirstTimeGrabMove", isFirstTimeGrabMove);
		SetBool("isFbFan", isFbFan);
		SetBool("isTwitterAnnouncer", isTwitterAnnouncer);
		SetBool("isRatesUS", isRatesUS);
		SetBool("isGoogleSignedIn", isGoogleSignedIn);
		SetBool("isAmazonBuild", isAmazonBuild);
		// Written on every Save, so from then on Load finds the key and reads the list back.
		PlayerPrefs.SetString("catData", JsonConvert.SerializeObject(new CatSerializer(catData)));
		PlayerPrefs.SetString("decorationPropsUnlockArray", JsonConvert.SerializeObject(new DecorationPropsSerializer(decorationPropsUnlockArray)));
		// Flushes the keys set above to storage.
		PlayerPrefs.Save();
	}

	// PlayerPrefs has no bools: 1 is true
	static bool GetBool(string key, bool defaultValue)
	{
		// Any stored number other than 1 reads as false.
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}
