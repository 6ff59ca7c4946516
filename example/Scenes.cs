/*
 * Builds in code the two scenes and every prefab the scripts look up, and registers them with Host
 * under the names and resource paths the game uses. Boot resets Host and the static game state,
 * registers the scene builders and the prefab factories, makes the persistent sound and tracking
 * managers, steps one frame so their Start runs, and then loads the menu. The scene builders and
 * factories make their objects only through the small makers at the end (Make, Ui, Tagged and the
 * two Btn overloads), which set the name, tag, parent, local position and components. Each popup
 * factory also records its root in popups. Gameplay places nearly everything relative to the
 * current level's spawn point, so the same layout moves with the level.
 */
using System.Collections.Generic;
using System.Reflection;
using RAIN.Core;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

// The host's part that Unity's scene and prefab files would play: the two scenes and every prefab the
// scripts load, each with the names, tags, children, components and fields the scripts look up.
// Missing art is a blank placeholder (a named Sprite, AudioClip or Material).
public static class Scenes
{
	// the roots made from uGUIMenus prefabs, for "show"
	public static readonly List<GameObject> popups = new List<GameObject> ();

	/// <summary>
	/// Each name gets a "Creatures/NAME" prefab in Boot, and Gameplay hands the same names to
	/// SpawnManager through Prefab. JellyFish and ArmyMan are not listed, so they exist only as the
	/// scene copies that Gameplay places.
	/// </summary>
	static readonly string[] creatures = { "Shark", "Dolphin", "Female_diver", "Male_diver", "Male_Swimmer", "Sardine", "Tropical", "Boss" };

	// Starts the app: the scenes and prefabs registered, the persistent sound and tracking managers, the menu
	public static void Boot (string prefsPath)
	{
		// Host is reset first, so scenes, prefabs, sounds and logs from an earlier boot do not
		// carry over.
		Host.Reset ();
		// The path is set before UserPrefs.Load, so the load below reads the file given to Boot.
		Host.PrefsPath = prefsPath;
		// a fresh start: the saved progress read again, the round at its start values
		UserPrefs.Load ();
		Variables.Reset ();
		Variables.currentModeType = Variables.ModeType.CAREERMODE;
		Variables.currentMissionCount = 0;
		Constants.currentLevelType = Constants.LevelType.NORMAL;
		popups.Clear ();
		// This clears what "show" has already counted and the fingers held down, so both start
		// from zero with the rest of the state.
		Commands.Forget ();

		// These names are the ones the "load" command and the scripts ask for; LoadScene below
		// uses the first one.
		Host.RegisterScene ("MenuScene", MenuScene);
		Host.RegisterScene ("Killer_Whale_Sim2", Gameplay);
		RegisterPopups ();
		Host.RegisterPrefab ("Referrer", () => {
			GameObject referrer = Make ("Referrer", "Referrer", null, Vector3.zero);
			// There are four placeholder sprites, named for the pressed and up settings button and
			// for music on and off.
			referrer.AddComponent<ReferenceScript> ().sprites = System.Array.ConvertAll (
				new[] { "settings-btn-press", "settings-btn-up", "music-on", "music-off" }, n => new Sprite { name = n });
			return referrer;
		});
		Host.RegisterPrefab ("Single Joystick", () => Ui ("Single Joystick", null, typeof(Image)).Tagged ("Single Joystick"));
		for (int i = 1; i <= 2; i++) {
			// The name is declared inside the loop, so each factory captures its own copy. If the
			// lambda captured i instead, both factories would see its final value, 3, and build
			// "Member3".
			string member = "Member" + i;
			Host.RegisterPrefab ("Player/Flock/" + member, () => Make (member, null, null, Vector3.zero, typeof(CanvasGroup), typeof(FeedPlayerController)));
		}
		foreach (string creature in creatures)
			Host.RegisterPrefab ("Creatures/" + creature, () => Creature (creature, Vector3.zero));

		// What RegisterPrefab returns is cloned into the live sound manager, so the registered
		// copy stays only as the prefab.
		Object.Instantiate (Host.RegisterPrefab ("SoundManager", SoundManagerObject));
		new GameObject ("TapStreamManager", typeof(TapStreamManager));
		// their Start keeps them across scene loads
		Host.Step ();
		Host.LoadScene ("MenuScene");
		// the menu's first frame, before any touch
		Host.Step ();
	}

	/// <summary>
	/// This looks up the tag on every call, so it follows respawns and scene loads. It is null in
	/// the menu, which has no object tagged Player.
	/// </summary>
	public static GameObject Player {
		get { return GameObject.FindWithTag ("Player"); }
	}

	// the level's spawn point (CrocodileGenration puts the player there)
	static Vector3 SpawnPoint (int level)
	{
		// Levels lie on a grid six columns wide, 60 units apart, all at height 100. For level 7: 7
		// % 6 = 1 and 7 / 6 = 1, which gives (160, 100, 160). Level 0 gives (100, 100, 100).
		return new Vector3 (100f + 60f * (level % 6), 100f, 100f + 60f * (level / 6));
	}

	// ---- prefabs ----

	static void RegisterPopups ()
	{
		// The factory runs each time the prefab is built, so every instance gets fresh buttons and
		// listeners.
		Popup ("LevelSettings", root => {
			root.tag = "LevelSettings";
			// The sound and music toggles also get tags, so scripts can find them by tag as well
			// as by name.
			Btn<LevelSettingsListener> ("SoundToggle", root, l => l.BtnOnClick).gameObject.tag = "btnSound";
			Btn<LevelSettingsListener> ("MusicToggle", root, l => l.BtnOnClick).gameObject.tag = "btnMusic";
			Btn<LevelSettingsListener> ("RecordingToggle", root, l => l.BtnOnClick);
			Btn<LevelSettingsListener> ("btn_Cancel", root, l => l.BtnOnClick);
		});
		Popup ("LevelExit", root => {
			root.tag = "LevelExit";
			foreach (string button in new[] { "btn_Resume", "btn_Restart", "btn_Home", "btn_Cancel" })
				Btn<LevelExitListener> (button, root, l => l.BtnOnClick);
		});
		Popup ("LevelComplete", root => {
			root.tag = "LevelComplete";
			root.AddComponent<CanvasGroup> ();
			LevelCompleteListener listener = root.AddComponent<LevelCompleteListener> ();
			// The method group binds to this one listener instance, so every button routes to the
			// same LevelCompleteListener on the root.
			Btn ("btn_Next", root, listener.onNextBtnClick);
			Btn ("btn_Retry", root, listener.onRetryBtnClick);
			Btn ("btn_Home", root, listener.onHomeBtnClick);
			Btn ("btn_Close", root, listener.onCloseBtnClick);
		});
		// the tag is on the panel: Retry destroys it while the listener's coroutine goes on
		Popup ("LevelFail", root => {
			LevelFailListener listener = root.AddComponent<LevelFailListener> ();
			GameObject panel = Ui ("Panel", root).Tagged ("LevelFail");
			listener.LevelFailImage = Ui ("LevelFailImage", panel, typeof(Image));
			listener.FreeModeImage = Ui ("FreeModeImage", panel, typeof(Image));
			// The free mode image and the coins group start hidden, as in the prefab.
			listener.FreeModeImage.SetActive (false);
			listener.coinsTextAndImage = Ui ("Coins", panel, typeof(Image));
			Ui ("CoinsText", listener.coinsTextAndImage, typeof(Text));
			listener.coinsTextAndImage.SetActive (false);
			Btn ("btn_Skip", panel, listener.onSkipBtnClick);
			Btn ("btn_Retry", panel, listener.onRetryBtnClick);
			Btn ("btn_Home", panel, listener.onHomeBtnClick);
		});
		Popup ("LockedLevelUnlock", root => {
			root.tag = "LockedLevelUnlock";
			Btn<LockedLevelUnlockListener> ("btn_Unlock", root, l => l.BtnOnClick);
			Btn<LockedLevelUnlockListener> ("btn_Cancel", root, l => l.BtnOnClick);
		});
		Popup ("OutOfCoins", root => {
			root.tag = "OutOfCoins";
			Btn<OutOfCoinsListener> ("btn_Close", root, l => l.BtnOnClick);
		});
		// These popups are only an Image root with no buttons, enough for scripts that instantiate
		// them and for the popups list.
		foreach (string name in new[] { "VideoAdConfirmation", "LevelRateUs", "MissionTypeWriter", "DecorateHomePopup" })
			Popup (name, null);
	}

	/// <summary>
	/// The root is recorded after fill, so each built instance adds a new entry. Entries for popups
	/// that were later destroyed become null, and Show in Commands prunes them.
	/// </summary>
	static void Popup (string name, System.Action<GameObject> fill)
	{
		Host.RegisterPrefab ("uGUIMenus/" + name, () => {
			GameObject root = Ui (name, null, typeof(Image));
			if (fill != null)
				fill (root);
			popups.Add (root);
			return root;
		});
	}

	// the four sources and a blank clip for each clip field, named like it
	static GameObject SoundManagerObject ()
	{
		GameObject go = new GameObject ("SoundManager", typeof(AudioSource));
		SoundManager sound = go.AddComponent<SoundManager> ();
		// Only public fields are visited. AudioClip fields get a blank clip named after the field,
		// and AudioSource fields get a child object of that name holding its own source.
		foreach (FieldInfo field in typeof(SoundManager).GetFields ()) {
			if (field.FieldType == typeof(AudioClip))
				field.SetValue (sound, new AudioClip { name = field.Name });
			else if (field.FieldType == typeof(AudioSource))
				field.SetValue (sound, Make (field.Name, null, go, Vector3.zero, typeof(AudioSource)).GetComponent<AudioSource> ());
		}
		// This must follow the loop, because menuBGSound is only filled in there; the root source
		// is then set to the menu music.
		go.GetComponent<AudioSource> ().clip = sound.menuBGSound;
		return go;
	}

	// a creature the player can bite or eat, as placed in the scene and respawned
	static GameObject Creature (string name, Vector3 position)
	{
		GameObject go;
		// Shark, Boss and JellyFish share JellyFishController under the Enemy tag. Any name not
		// matched below, such as the divers and the swimmer, becomes a Human.
		if (name == "Shark" || name == "Boss" || name == "JellyFish")
			go = Make (name, "Enemy", null, position, typeof(Animator), typeof(JellyFishController));
		else if (name == "Dolphin")
			go = Make (name, "EatableDolphin", null, position, typeof(Rigidbody), typeof(Animator), typeof(DolphinController));
		else if (name == "Sardine" || name == "Tropical") {
			go = Make (name, "EatableAnimal", null, position, typeof(Rigidbody), typeof(Animator), typeof(FriendlyAnimalController));
			// the animal's trigger that notices the player, beside its body
			go.AddComponent<SphereCollider> ().isTrigger = true;
		}
		else if (name == "ArmyMan")
			go = Make (name, "ArmyMan", null, position, typeof(Rigidbody), typeof(ShooterController));
		else
			go = Make (name, "Human", null, position, typeof(Rigidbody), typeof(Animator), typeof(HumanController));
		// Every creature ends with a plain (non-trigger) sphere collider as its body. The two fish
		// also have the trigger added above.
		go.AddComponent<SphereCollider> ();
		return go;
	}

	// ---- the menu ----

	static void MenuScene ()
	{
		// The camera sits 2 up and 10 back from the origin, facing the two menu characters at x =
		// -2 and x = 2.
		Make ("Main Camera", "MainCamera", null, new Vector3 (0f, 2f, -10f), typeof(Camera));
		GameObject players = Make ("MenuPlayers", null, null, Vector3.zero);
		Make ("Orca", null, players, new Vector3 (-2f, 0f, 0f), typeof(Animator));
		HairTextureHandler hair = Make ("Mermaid", null, players, new Vector3 (2f, 0f, 0f), typeof(MeshRenderer), typeof(HairTextureHandler)).GetComponent<HairTextureHandler> ();
		// The five hair materials are blank placeholders named hair1 to hair5.
		hair.material1 = new Material { name = "hair1" };
		hair.material2 = new Material { name = "hair2" };
		hair.material3 = new Material { name = "hair3" };
		hair.material4 = new Material { name = "hair4" };
		hair.material5 = new Material { name = "hair5" };
		Make ("pos1", null, null, new Vector3 (6f, 2f, -8f));

		GameObject canvas = Ui ("Canvas", null);
		GameObject background = Ui ("SubMenuBackground", canvas, typeof(Image));
		// The shared background starts hidden; SubMenuManager is given it at the end.
		background.SetActive (false);

		GameObject main = Ui ("MainMenu", canvas, typeof(AnimationBottom));
		foreach (string button in new[] { "btn_PlayMM", "btn_Settings", "btn_Facebook", "btn_Twitter", "btn_MoreGames" })
			Btn<MainMenuListener> (button, main, l => l.BtnOnClick);
		// Free mode has its own handler; the other main menu buttons share BtnOnClick, which gets
		// the tapped button's own listener.
		Btn<MainMenuListener> ("btn_FreeModeMM", main, l => l.onFreeModeBtnClick);
		Ui ("Logo", main, typeof(Image), typeof(PunchAnimation));
		Ui ("Glow", main, typeof(Image), typeof(RotateEffect));
		Ui ("Exclamation", main, typeof(Image), typeof(ExclamationMarkController));
		Ui ("SidePanel", main, typeof(Image), typeof(AnimationRight));
		Ui ("AnimalDescriptionPanel", main, typeof(Image), typeof(AnimationDown));

		GameObject modes = Ui ("ModeSelectionMenu", canvas, typeof(Image));
		ModeSelection modeSelection = modes.AddComponent<ModeSelection> ();
		modeSelection.freemode_lock_image = Ui ("FreeModeLock", modes, typeof(Image)).GetComponent<Image> ();
		Btn ("btn_Career", modes, modeSelection.onCareerModeBtnClick);
		Btn ("btn_FreeMode", modes, modeSelection.onFreeModeBtnClick);
		Btn ("btn_Back", modes, modeSelection.onBackBtnClick);
		// The mode and level menus start inactive, so only the main menu is on screen at first;
		// GameObject.Find, which "tap" uses, cannot reach them until shown.
		modes.SetActive (false);

		GameObject levels = Ui ("LevelSelectionMenu", canvas, typeof(Image));
		// There are 18 level buttons, matching the 18 spawn positions built in Gameplay.
		for (int i = 1; i <= 18; i++)
			Btn<LevelSelectionListener> ("btn_Level" + i, levels, l => l.BtnOnClick);
		// The hint menu is a child of the level menu, so it is hidden whenever that menu is.
		GameObject hints = Ui ("HintMenu", levels, typeof(Image));
		Btn<HintMenuListener> ("btn_Buy", hints, l => l.BtnOnClick);
		Btn<HintMenuListener> ("btn_Cancel", hints, l => l.BtnOnClick);
		Ui ("lbl_HintCount", hints, typeof(Text)).tag = "lbl_HintCount";
		levels.SetActive (false);

		// the small popups, each with its buttons
		GameObject rate = Ui ("RateUsConfirmation", canvas, typeof(Image));
		RateUsConfirmationListener rateUs = rate.AddComponent<RateUsConfirmationListener> ();
		Btn ("btn_RateYes", rate, rateUs.onBtnYes);
		Btn ("btn_RateNo", rate, rateUs.onBtnNo);
		GameObject thanks = Ui ("LevelThankyou", canvas, typeof(Image)).Tagged ("LevelThankyou");
		LevelThankyouListener thankyou = thanks.AddComponent<LevelThankyouListener> ();
		thankyou.successful_purchase_text = Ui ("PurchaseText", thanks, typeof(Image)).GetComponent<Image> ();
		thankyou.successul_unlocked_text = Ui ("UnlockedText", thanks, typeof(Image)).GetComponent<Image> ();
		Btn ("btn_Ok", thanks, thankyou.OnOkBtnClick);
		GameObject inApp = Ui ("InAppMessage", canvas, typeof(Image));
		InAppMessageController message = inApp.AddComponent<InAppMessageController> ();
		message.inapptext = Ui ("Message", inApp, typeof(Text)).GetComponent<Text> ();
		Btn ("btn_InAppCancel", inApp, message.onCancelBtnClick);
		GameObject noAds = Ui ("NoMoreAds", canvas, typeof(Image)).Tagged ("NoMoreAds");
		Btn ("btn_NoMoreAdsCancel", noAds, noAds.AddComponent<NoMoreAds> ().OnBtnCancel);

		GameObject manager = Make ("MenuManager", null, null, Vector3.zero, typeof(SwitchScene), typeof(RewardManager), typeof(InitializeMermaidData));
		// The order main, modes, levels is the order MenuManager receives its menus in.
		manager.AddComponent<MenuManager> ().menus = new[] { main, modes, levels };
		manager.AddComponent<SubMenuManager> ().background = background;
		Loading ();
	}

	// ---- the gameplay scene ----

	static void Gameplay ()
	{
		// o is the current level's spawn point; almost every object below is offset from it.
		Vector3 o = SpawnPoint (UserPrefs.currentLevel);

		// first, so the player is at the level's spawn point before the other scripts start
		GameObject points = Make ("CrocodilePositions", null, null, Vector3.zero);
		// Position(i+1) sits at SpawnPoint(i), so entry currentLevel is at o. Level 0 uses
		// Position1 at (100, 100, 100).
		Transform[] spawns = new Transform[18];
		for (int i = 0; i < spawns.Length; i++)
			spawns [i] = Make ("Position" + (i + 1), null, points, SpawnPoint (i)).transform;
		CrocodileGenration generation = Make ("CrocodileGenration", null, null, Vector3.zero).AddComponent<CrocodileGenration> ();
		generation.CrocodilePositionPerLevel = spawns;
		generation.Parent = points.transform;

		// the player, under water
		GameObject player = Make ("Player", "Player", null, new Vector3 (0f, 100f, 0f), typeof(Rigidbody), typeof(Animator), typeof(CharacterController));
		// Until CrocodileGenration moves it, the player sits at (0, 100, 0), which is 9.4 below
		// the water planes at 109.4.
		Make ("SurfaceWaterEffect", null, player, Vector3.zero, typeof(ParticleSystem));
		Make ("UnderSurfaceWaterEffect", null, player, Vector3.zero, typeof(ParticleSystem));
		Make ("EmptyBody", null, player, Vector3.zero);
		GameObject emptyBody2 = Make ("EmptyBody2", null, player, new Vector3 (0f, 2f, -1f));
		Make ("Water Fountain Mod", null, player, Vector3.zero, typeof(ParticleSystem));
		GameObject mouth = Make ("Mouth", null, player, new Vector3 (0f, 0f, 2f));
		GameObject detection = Make ("DetectionSphere", "PlayerDetectionSphere", player, Vector3.zero, typeof(SphereCollider), typeof(NPCDisableEnableInSpecificRange));
		detection.GetComponent<SphereCollider> ().isTrigger = true;
		// The trigger sphere has a radius of 40, and NPCDisableEnableInSpecificRange sits on the
		// same object.
		detection.GetComponent<SphereCollider> ().radius = 40f;
		// The controller is added before the HUD, which wires btn_Bite and btn_Grab to its
		// methods.
		PlayerController controller = player.AddComponent<PlayerController> ();
		controller.playerMouth = mouth.transform;
		player.AddComponent<RotatePlayerUpDown> ();
		player.AddComponent<AttackingPositionController> ().AttackingPositions = new[] { Make ("AttackingPosition", null, player, new Vector3 (0f, 0f, 4f)).transform };
		player.AddComponent<PlayerIsOnLandOrWater> ();
		player.AddComponent<CrocodileJumpOnBeach> ();
		player.AddComponent<AnimationEventExceptionHandler> ();
		player.AddComponent<FlockMemberSpawner> ().member_positions = new[] {
			Make ("FlockPosition1", null, player, new Vector3 (-3f, 0f, -3f)).transform,
			Make ("FlockPosition2", null, player, new Vector3 (3f, 0f, -3f)).transform
		};

		// the HUD
		GameObject hud = Ui ("Hud", null, typeof(CanvasGroup), typeof(HideHud)).Tagged ("Hud");
		EventHandler events = hud.AddComponent<EventHandler> ();
		// Up and down have no click listener. "press" and "release" in Commands find them by these
		// names and drive RotatePlayerUpDown themselves.
		events.ButtonUp = Btn ("ButtonUp", hud, null);
		events.ButtonDown = Btn ("ButtonDown", hud, null);
		events.jumpBtn = Btn ("btn_Jump", hud, events.OnJumpBtnClick);
		events.healthBar = Ui ("HealthBar", hud, typeof(Image)).GetComponent<Image> ();
		Btn ("btn_Pause", hud, events.OnPauseBtnClick);
		Btn ("btn_Bite", hud, controller.BiteAttack);
		Btn ("btn_Grab", hud, controller.GrabAttack);
		Ui ("HintButton", hud, typeof(CanvasGroup), typeof(Image), typeof(HintBtnScript));
		GameObject tutorial = Ui ("TutorialPanel", hud, typeof(Image));
		// The joystick sits outside the HUD and is tagged, so "stick" finds it by tag, and
		// CameraPositionController gets it as joystickHide.
		GameObject joystick = Ui ("Joystick", null, typeof(Image), typeof(EasyMobileJoystick)).Tagged ("Joystick");
		Ui ("JoystickArea", null, typeof(JoyStickInsantiate));
		GameObject background = Ui ("SubMenuBackground", null, typeof(Image));
		background.SetActive (false);

		GameObject manager = Make ("Manager", "Manager", null, Vector3.zero, typeof(PauseResume), typeof(MissionObjective));
		manager.AddComponent<CameraPositionController> ().joystickHide = joystick;
		SpawnManager spawner = manager.AddComponent<SpawnManager> ();
		// Each field is filled through Resources.Load on the "Creatures/" paths registered in
		// Boot.
		spawner.shark = Prefab ("Shark");
		spawner.Dolphin = Prefab ("Dolphin");
		spawner.Female_diver = Prefab ("Female_diver");
		spawner.Male_diver = Prefab ("Male_diver");
		spawner.Male_Swimmer = Prefab ("Male_Swimmer");
		spawner.Sardine = Prefab ("Sardine");
		spawner.Tropical = Prefab ("Tropical");
		spawner.Boss = Prefab ("Boss");
		manager.AddComponent<TutorialManager> ().tutorialPanel = tutorial;
		manager.AddComponent<SubMenuManager> ().background = background;
		manager.AddComponent<Refrences> ().RunningPoints = new[] {
			Make ("RunningPoint1", null, null, o + new Vector3 (60f, 12f, 0f)),
			Make ("RunningPoint2", null, null, o + new Vector3 (70f, 12f, 10f)),
			Make ("RunningPoint3", null, null, o + new Vector3 (80f, 12f, 0f))
		};

		// the camera behind the player
		GameObject camera = Make ("Main Camera", "MainCamera", null, o + new Vector3 (0f, 7f, -11f), typeof(Camera), typeof(TouchController), typeof(OcclusionController));
		// Both particle systems are children of the camera, so they travel with the view.
		ParticleSystem bubbles = Make ("Bubbles", null, camera, Vector3.zero, typeof(ParticleSystem)).GetComponent<ParticleSystem> ();
		ParticleSystem specs = Make ("Specs", null, camera, Vector3.zero, typeof(ParticleSystem)).GetComponent<ParticleSystem> ();
		camera.AddComponent<UnderWater> ().underwaterLevel = 109;
		WaterEffectController water = camera.AddComponent<WaterEffectController> ();
		water.bubblerEffect = bubbles;
		water.specsEffect = specs;
		// The camera follows EmptyBody2, which is 2 above and 1 behind the player's origin.
		camera.AddComponent<SmoothFollow> ().target = emptyBody2.transform;

		NewRadar radar = Ui ("Radar", null, typeof(NewRadar)).Tagged ("Radar").GetComponent<NewRadar> ();
		radar.terrainObject = Make ("Terrain", null, null, Vector3.zero).transform;
		radar.map = (RectTransform)Ui ("Map", radar.gameObject, typeof(Image)).transform;
		radar.map.sizeDelta = new Vector2 (300f, 300f);
		radar.playerBlip = (RectTransform)Ui ("PlayerBlip", radar.map.gameObject, typeof(Image)).transform;
		Loading ();

		// water, land and the boat the player can meet
		Make ("Water", "Water", null, new Vector3 (0f, 109.4f, 0f), typeof(BoxCollider));
		// The surface is a trigger at the same height as the solid Water box.
		GameObject surface = Make ("WaterSurface", "Water", null, new Vector3 (0f, 109.4f, 0f), typeof(BoxCollider), typeof(MeshRenderer), typeof(WaterSurfaceEffect));
		surface.GetComponent<BoxCollider> ().isTrigger = true;
		surface.GetComponent<WaterSurfaceEffect> ().waveSpeed = 0.1f;
		// o.y is always 100, so the y offset of 9.4 puts these at 109.4, level with the water
		// planes.
		Make ("Water1", "Water1", null, o + new Vector3 (150f, 9.4f, 0f), typeof(MeshCollider));
		Make ("Ground", "Ground", null, o + new Vector3 (200f, 10f, 0f), typeof(BoxCollider));
		Make ("Land", "Land", null, o + new Vector3 (210f, 12f, 0f), typeof(BoxCollider));
		Make ("Beach", "Land", null, o + new Vector3 (190f, 9.4f, 0f), typeof(BoxCollider)).GetComponent<BoxCollider> ().isTrigger = true;
		Make ("Boat", "Boat", null, o + new Vector3 (-60f, 9.4f, 0f), typeof(BoxCollider));

		// in reach ahead of the player: one shark to bite, one diver to eat
		Creature ("Shark", o + new Vector3 (2f, 0f, 5f));
		// The shark at (2, 0, 5) and the diver at (-2, 0, 5) lie 3 units to either side of the
		// Mouth, which is 2 ahead of the player.
		Creature ("Male_diver", o + new Vector3 (-2f, 0f, 5f));
		// the others apart, behind it
		Creature ("JellyFish", o + new Vector3 (10f, 0f, -20f));
		// This is tagged "boat" in lower case, a separate tag from the "Boat" above.
		Make ("SpeedBoat", "boat", null, o + new Vector3 (20f, 9.4f, -20f), typeof(BoxCollider), typeof(BoatsController));
		Creature ("Female_diver", o + new Vector3 (-20f, 0f, -20f));
		Creature ("Male_Swimmer", o + new Vector3 (-26f, 9.4f, -20f));
		Creature ("ArmyMan", o + new Vector3 (-32f, 9.4f, -20f));
		Creature ("Dolphin", o + new Vector3 (-20f, 0f, -30f));
		FriendlyAnimalController tropical = Creature ("Tropical", o + new Vector3 (-26f, 0f, -30f)).GetComponent<FriendlyAnimalController> ();
		// Tropical is scarable and Sardine follows two waypoints, so the two fish take different
		// paths through FriendlyAnimalController.
		tropical.isActive = true;
		tropical.isScarable = true;
		FriendlyAnimalController sardine = Creature ("Sardine", o + new Vector3 (-32f, 0f, -30f)).GetComponent<FriendlyAnimalController> ();
		sardine.isActive = true;
		sardine.isRestrictedPath = true;
		sardine.wayPoints = new[] { Make ("WayPoint1", null, null, o + new Vector3 (-32f, 0f, -40f)).transform, Make ("WayPoint2", null, null, o + new Vector3 (-40f, 0f, -40f)).transform };
		// The zone sits among the nearby animals: Sardine at (-32, 0, -30) is sqrt(36 + 25), about
		// 7.8, from its centre, inside the radius of 12.
		Make ("KinematicZone", null, null, o + new Vector3 (-26f, 0f, -25f), typeof(SphereCollider), typeof(ComponentAdjustment)).GetComponent<SphereCollider> ().radius = 12f;

		// a land animal the AI steers between the running points
		GameObject turtle = Make ("Turtle", null, null, o + new Vector3 (30f, 0f, -20f), typeof(Animator), typeof(BoxCollider), typeof(SphereCollider), typeof(StartSwimming));
		// The turtle's sphere is a trigger beside its solid box.
		turtle.GetComponent<SphereCollider> ().isTrigger = true;
		Make ("AIRig", null, turtle, Vector3.zero, typeof(AIRig));
		// ChangePathTrigger sits 2 ahead of the turtle.
		Make ("ChangePathTrigger", null, turtle, new Vector3 (0f, 0f, 2f), typeof(SphereCollider), typeof(SwimChangePathTriggerCollider)).GetComponent<SphereCollider> ().isTrigger = true;
		Make ("Buoy", null, null, o + new Vector3 (40f, 9.4f, -20f), typeof(IdleTransformation));
		GameObject ragdoll = Make ("Ragdoll", null, null, o + new Vector3 (50f, 0f, -20f), typeof(Animator), typeof(RagdollScript));
		Make ("Hips", null, ragdoll, Vector3.zero, typeof(Rigidbody), typeof(RagdollPartScript));
		// The ragdoll has two parts, each with a Rigidbody and a RagdollPartScript, the head 1
		// above the hips.
		Make ("Head", null, ragdoll, new Vector3 (0f, 1f, 0f), typeof(Rigidbody), typeof(RagdollPartScript));

		// short-lived effects
		Make ("ScoreText", null, null, o + new Vector3 (0f, 3f, 5f), typeof(TextMesh), typeof(ScoreTextScript));
		// These are all placed at o, the player's spawn point.
		Make ("BubbleBurst", null, null, o, typeof(ParticleSystem), typeof(StopParticles), typeof(DestroyParticles));
		Make ("Drops", null, Make ("BloodSplash", null, null, o), Vector3.zero, typeof(ParticleSystem), typeof(StopParticles), typeof(DestroyChildParticles));

		// the mermaid's home: props to find in the sea, their places and silhouettes at home
		GameObject home = Make ("Home", null, null, o + new Vector3 (-60f, 0f, 40f));
		// Each row pairs a prop found in the sea with its silhouette at home.
		string[,] props = {
			{ "Mirror", "MirrorSilhoutte" }, { "piano", "PianoSilhoutte" }, { "linen_cabinet", "LinenCabinetSilhoutte" },
			{ "linen_cabinet1", "LinenCabinetSilhoutte1" }, { "Settee", "SetteeSilhoutte" }, { "MermaidBed", "MermaidBedSilhoutte" }
		};
		for (int i = 0; i < props.GetLength (0); i++) {
			Vector3 place = new Vector3 (6f * i, 0f, 0f);
			GameObject prop = Make (props [i, 0], null, null, o + new Vector3 (-40f, 0f, 30f + 10f * i), typeof(BoxCollider));
			prop.GetComponent<BoxCollider> ().isTrigger = true;
			Make ("Sparkle", null, prop, Vector3.zero, typeof(ParticleSystem));
			prop.AddComponent<DecorationController> ().positionInHome = Make (props [i, 0] + "Place", null, home, place).transform;
			// The silhouette shares the place marker's position inside Home.
			Make (props [i, 1], null, home, place);
		}
	}

	// the loading panel of both scenes
	static void Loading ()
	{
		// Both scenes build this panel, tagged Loading, with the panel starting inactive.
		GameObject loading = Ui ("Loading", null, typeof(LoadingController)).Tagged ("Loading");
		GameObject panel = Ui ("LoadingPanel", loading, typeof(Image), typeof(LoadingScreen));
		panel.SetActive (false);
		loading.GetComponent<LoadingController> ().loadingPanel = panel;
	}

	// ---- small makers ----

	static GameObject Prefab (string creature)
	{
		// The cast expects a GameObject at this resource path.
		return (GameObject)Resources.Load ("Creatures/" + creature);
	}

	static GameObject Make (string name, string tag, GameObject parent, Vector3 localPosition, params System.Type[] components)
	{
		// The components are attached when the object is created, in the order given.
		GameObject go = new GameObject (name, components);
		if (tag != null)
			go.tag = tag;
		if (parent != null)
			go.transform.SetParent (parent.transform, false);
		go.transform.localPosition = localPosition;
		return go;
	}

	static GameObject Ui (string name, GameObject parent, params System.Type[] components)
	{
		// RectTransform comes first, so the object is a UI element in place of a plain Transform.
		List<System.Type> types = new List<System.Type> { typeof(RectTransform) };
		types.AddRange (components);
		return Make (name, null, parent, Vector3.zero, types.ToArray ());
	}

	/// <summary>
	/// As an extension method it returns the object, so tagging can be chained onto Ui or Make.
	/// </summary>
	static GameObject Tagged (this GameObject go, string tag)
	{
		go.tag = tag;
		return go;
	}

	// a UI button that calls click when tapped
	static Button Btn (string name, GameObject parent, UnityAction click)
	{
		Button button = Ui (name, parent, typeof(Image), typeof(Button)).GetComponent<Button> ();
		// A null click leaves the button with no listener, which is how the HUD up and down
		// buttons are made.
		if (click != null)
			button.onClick.AddListener (click);
		return button;
	}

	// a UI button whose own listener script handles the tap
	static T Btn<T> (string name, GameObject parent, System.Func<T, UnityAction> click) where T : MonoBehaviour
	{
		Button button = Btn (name, parent, null);
		// The listener component goes on the button's own object, click picks which of its methods
		// handles the tap, and the listener is returned for callers that need it, as LevelSettings
		// does to tag its toggles.
		T listener = button.gameObject.AddComponent<T> ();
		button.onClick.AddListener (click (listener));
		return listener;
	}
}
