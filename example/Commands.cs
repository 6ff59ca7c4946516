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

	internal static void Forget ()
	{
		soundsShown = logShown = urlsShown = 0;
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
			return Touch (arg);
		case "run":
			Host.Run (Number (arg));
			return "ran " + arg + " s";
		case "state":
			return State (arg);
		case "show":
			return Show ();
		}
		return "unknown command " + command;
	}

	// clicks the active button of that name, if it is interactable
	static string Tap (string name)
	{
		GameObject go = GameObject.Find (name);
		Button button = go ? go.GetComponent<Button> () : null;
		if (button == null)
			return "no button " + name;
		if (!button.interactable)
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

	// the player meets the object of that name (or its respawned clone)
	static string Touch (string name)
	{
		GameObject other = GameObject.Find (name) ?? GameObject.Find (name + "(Clone)");
		if (Scenes.Player == null)
			return "no player";
		if (other == null)
			return "nothing named " + name;
		Host.Contact (Scenes.Player, other);
		Host.Step ();
		return "touched " + other.name;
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
