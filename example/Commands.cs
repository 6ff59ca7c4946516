using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The host's input, one command a line, as a player's touches and Unity's frames would come; each
// returns what it printed (repeated lines once, with their count).
public static class Commands
{
	// how much of the host's sounds, log and URLs the last "show" covered
	static int soundsShown, logShown, urlsShown;
	// the fingers on the screen, as the last "finger" put them
	static Touch[] fingers = new Touch[0];

	internal static void Forget ()
	{
		soundsShown = logShown = urlsShown = 0;
		fingers = new Touch[0];
	}

	public static string Run (string line)
	{
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter ();
		System.Console.SetOut (output);
		try {
			string[] words = line.Trim ().Split (new[] { ' ' }, 2, System.StringSplitOptions.RemoveEmptyEntries);
			output.WriteLine (words.Length == 0 ? "" : Execute (words [0], words.Length > 1 ? words [1].Trim () : ""));
		} catch (System.Exception e) {
			output.WriteLine ("error: " + e.Message);
		} finally {
			System.Console.SetOut (console);
		}
		// stack traces dropped, repeated lines counted
		List<string> lines = output.ToString ().Split ('\n').Select (l => l.TrimEnd ('\r')).Where (l => l.Length > 0 && !l.StartsWith ("   at ")).ToList ();
		return string.Join ("\n", lines.GroupBy (l => l).Select (g => g.Count () > 1 ? g.Key + " (x" + g.Count () + ")" : g.Key));
	}

	static string Execute (string command, string arg)
	{
		switch (command) {
		case "load":
			// loaded at the end of this frame, started in the next, before any touch
			Application.LoadLevel (arg);
			Host.Step ();
			Host.Step ();
			return "scene " + Application.loadedLevelName;
		case "tap":
			return Tap (arg);
		case "press":
		case "release":
			return Hold (arg, command == "press");
		case "stick":
			GameObject joystick = GameObject.FindWithTag ("Joystick");
			if (!joystick)
				return "no joystick";
			string[] xy = arg.Split (' ');
			joystick.GetComponent<EasyMobileJoystick> ().position = new Vector2 (Number (xy [0]), Number (xy [1]));
			return "stick at " + arg;
		case "touch":
		case "leave":
			return Contact (arg, command == "touch");
		case "finger":
			return Finger (arg.Split (' ').Select (Number).ToArray ());
		case "lift":
			// the fingers end where they are
			Host.SetTouches (fingers.Select (f => new Touch { fingerId = f.fingerId, position = f.position, phase = TouchPhase.Ended }).ToArray ());
			fingers = new Touch[0];
			Host.Step ();
			return "lifted";
		case "key":
			KeyCode key;
			if (!System.Enum.TryParse (arg, out key))
				return "no key " + arg;
			Host.PressKey (key);
			Host.Step ();
			return "pressed " + arg;
		case "sample":
			System.Type sample = typeof(Player).Assembly.GetType ("RenleRa.Json.Examples." + arg);
			if (sample == null || sample.GetMethod ("Sample") == null)
				return "no JSON sample " + arg;
			sample.GetMethod ("Sample").Invoke (System.Activator.CreateInstance (sample), null);
			return "ran " + arg;
		case "run":
			Host.Run (Number (arg));
			return "ran " + arg + " s";
		case "state":
			return State (arg);
		case "show":
			return arg.Length > 0 ? ShowObject (arg) : Show ();
		}
		return "unknown command " + command;
	}

	// clicks the active button of that name, if Unity would: it is interactable, and every CanvasGroup
	// above it is interactable and blocks raycasts
	static string Tap (string name)
	{
		GameObject go = GameObject.Find (name);
		Button button = go ? go.GetComponent<Button> () : null;
		if (button == null)
			return "no button " + name;
		bool clickable = button.interactable;
		for (Transform t = go.transform; t != null; t = t.parent) {
			CanvasGroup group = t.GetComponent<CanvasGroup> ();
			clickable &= group == null || (group.interactable && group.blocksRaycasts);
		}
		if (!clickable)
			return name + " is not interactable";
		button.onClick.Invoke ();
		Host.Step ();
		return "tapped " + name;
	}

	// holds or lets go a HUD up/down button, as its pointer-down and pointer-up triggers would
	static string Hold (string name, bool down)
	{
		GameObject hud = GameObject.FindWithTag ("Hud");
		EventHandler events = hud ? hud.GetComponent<EventHandler> () : null;
		if (events == null || Scenes.Player == null || (name != events.ButtonUp.name && name != events.ButtonDown.name))
			return "no HUD button " + name;
		if (!GameObject.Find (name))
			return name + " is hidden";
		RotatePlayerUpDown rotate = Scenes.Player.GetComponent<RotatePlayerUpDown> ();
		if (!down)
			rotate.idleAnim (0);
		else if (name == events.ButtonUp.name)
			rotate.rotatePlayerUp ();
		else
			rotate.rotatePlayerDown ();
		Host.Step ();
		return (down ? "holding " : "let go ") + name;
	}

	// "NAME" (the player meets or leaves that object) or "NAME OTHER" (NAME meets or leaves OTHER);
	// each object found by its name or as its respawned clone
	static string Contact (string arg, bool begins)
	{
		string[] names = arg.Split (' ');
		GameObject[] objects = names.Select (n => GameObject.Find (n) ?? GameObject.Find (n + "(Clone)")).ToArray ();
		GameObject one = names.Length > 1 ? objects [0] : Scenes.Player, other = objects [names.Length - 1];
		if (one == null)
			return names.Length > 1 ? "nothing named " + names [0] : "no player";
		if (other == null)
			return "nothing named " + names [names.Length - 1];
		if (begins)
			Host.Contact (one, other);
		else
			Host.Separate (one, other);
		Host.Step ();
		return (names.Length > 1 ? one.name + " " : "") + (begins ? "touched " : "left ") + other.name;
	}

	// one frame of the fingers at those screen points (X Y each): Began where none was down, else Moved
	// from where it was
	static string Finger (float[] xy)
	{
		Touch[] touches = new Touch[xy.Length / 2];
		for (int i = 0; i < touches.Length; i++) {
			Vector2 at = new Vector2 (xy [2 * i], xy [2 * i + 1]);
			bool down = i < fingers.Length;
			touches [i] = new Touch { fingerId = i, position = at, deltaPosition = down ? at - fingers [i].position : new Vector2 (), phase = down ? TouchPhase.Moved : TouchPhase.Began };
		}
		fingers = touches;
		Host.SetTouches (touches);
		Host.Step ();
		return string.Join (", ", touches.Select (t => "finger " + t.fingerId + " " + t.phase));
	}

	// the player's animator enters a state with that behaviour
	static string State (string name)
	{
		System.Type type = typeof(Player).Assembly.GetType (name);
		if (type == null || !type.IsSubclassOf (typeof(StateMachineBehaviour)))
			return "no state behaviour " + name;
		if (Scenes.Player == null)
			return "no player";
		((StateMachineBehaviour)System.Activator.CreateInstance (type)).OnStateEnter (Scenes.Player.GetComponent<Animator> (), new AnimatorStateInfo (), 0);
		return "entered " + name;
	}

	static string Show ()
	{
		GameManager game = Object.FindObjectOfType<GameManager> ();
		List<string> lines = new List<string> { "scene " + Application.loadedLevelName + ", state " + (game ? game.GetCurrentGameState ().ToString () : "-") };
		GameObject hud = GameObject.FindWithTag ("Hud");
		string health = hud ? ", health " + hud.GetComponent<EventHandler> ().healthBar.fillAmount.ToString ("0.00", CultureInfo.InvariantCulture) : "";
		if (Scenes.Player) {
			Transform player = Scenes.Player.transform;
			float pitch = player.eulerAngles.x > 180f ? player.eulerAngles.x - 360f : player.eulerAngles.x;
			lines.Add ("player at " + Format (player.position.x) + " " + Format (player.position.y) + " " + Format (player.position.z)
				+ ", pitch " + Format (pitch) + ", yaw " + Format (player.eulerAngles.y) + health);
		}
		lines.Add ("mission " + Constants.currentLevelType + " " + Variables.killCount + "/" + Variables.currentMissionCount + " (" + Variables.currentModeType
			+ "), level " + (UserPrefs.currentLevel + 1) + ", unlocked " + UserPrefs.unlockLevelsArrays [0]
			+ ", coins " + UserPrefs.totalCoins + ", gems " + UserPrefs.totalGems + ", hints " + UserPrefs.hints);
		Scenes.popups.RemoveAll (p => p == null);
		lines.Add ("popups: " + Join (Scenes.popups.Select (p => p.name)));
		lines.Add ("sounds: " + Join (Host.Sounds.Skip (soundsShown)));
		List<string> log = Host.Log.Skip (logShown).ToList ();
		lines.Add ("events: " + Join (log.Where (l => l.StartsWith ("GA: ")).Select (l => l.Substring (4))));
		lines.Add ("urls: " + Join (Host.Urls.Skip (urlsShown)) + ", ads requested " + Host.Log.Count (l => l.StartsWith ("Ads: ")));
		soundsShown = Host.Sounds.Count;
		logShown = Host.Log.Count;
		urlsShown = Host.Urls.Count;
		return string.Join ("\n", lines);
	}

	// where the object of that name is; a camera's field of view too
	static string ShowObject (string name)
	{
		GameObject go = GameObject.Find (name);
		if (go == null)
			return "nothing named " + name;
		Vector3 at = go.transform.position;
		Camera camera = go.GetComponent<Camera> ();
		return name + " at " + Format (at.x) + " " + Format (at.y) + " " + Format (at.z) + (camera ? ", field of view " + Format (camera.fieldOfView) : "");
	}

	// the items, runs of one shown once with their count; "-" if none
	static string Join (IEnumerable<string> items)
	{
		List<string> runs = new List<string> ();
		string last = null;
		int count = 0;
		foreach (string item in items.Concat (new string[] { null })) {
			if (item == last) {
				count++;
				continue;
			}
			if (last != null)
				runs.Add (count > 1 ? last + " x" + count : last);
			last = item;
			count = 1;
		}
		return runs.Count == 0 ? "-" : string.Join (", ", runs);
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static string Format (float value)
	{
		return (Mathf.Abs (value) < 0.05f ? 0f : value).ToString ("0.0", CultureInfo.InvariantCulture);
	}
}
