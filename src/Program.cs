// The start: the stand-in player loads LogoScene and runs frames while it reads the driver's commands,
// one a line, from standard input: wait S, key K, hold K S, click PATH, pause, resume, show [PATH], quit.
using System;
using System.IO;
using System.Text;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Run(Console.In, Console.Out);
		return 0;
	}

	/// <summary>
	/// Commands are read until the input ends, the player requests quit, or Command returns false.
	/// Blank lines and lines starting with '#' are skipped, and every other line is echoed with
	/// "&gt; " before it runs.
	/// </summary>
	public static void Run(TextReader commands, TextWriter output)
	{
		Player.Out = output;
		Player.LoadScene("LogoScene");
		Managers.DataStream.ServerAddress = Settings.Get("GAME_SERVER", "http://127.0.0.1:7801/");
		string line;
		while (!Player.QuitRequested && (line = commands.ReadLine()) != null) {
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Player.Print("> " + line);
			if (!Command(line)) break;
		}
	}

	// Carries out one command; false ends the run.
	public static bool Command(string line)
	{
		// The line is split once, at the first space, into a command word and the rest as its
		// argument; "hold jump 0.5" gives "hold" and "jump 0.5".
		string[] parts = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string argument = parts.Length > 1 ? parts[1].Trim() : "";
		switch (parts[0]) {
		case "wait":
			// A badly formed number throws a FormatException. Parsing with the invariant culture
			// makes "0.5" valid whatever the machine's locale.
			Player.RunSeconds(float.Parse(argument, System.Globalization.CultureInfo.InvariantCulture));
			break;
		case "key":
			Input.Press(Key(argument));
			Player.RunFrames(2);
			break;
		case "hold": {
			string[] keyAndTime = argument.Split(' ');
			float seconds = float.Parse(keyAndTime[1], System.Globalization.CultureInfo.InvariantCulture);
			// With a frame time of 0.02, 0.5 seconds gives 25 held frames. One more frame runs
			// after them so the release is processed.
			int frames = (int)Math.Round(seconds / Player.FrameTime);
			Input.Hold(Key(keyAndTime[0]), frames);
			Player.RunFrames(frames + 1);
			break;
		}
		case "click":
			Click(argument);
			break;
		case "pause":
			Player.Broadcast("OnApplicationPause", true);
			break;
		case "resume":
			Player.Broadcast("OnApplicationPause", false);
			break;
		case "show":
			Show(argument);
			break;
		case "quit":
			// quit stops the loop at once and runs no further frames.
			return false;
		default:
			Player.Print("unknown command: " + parts[0]);
			break;
		}
		// Commands that make the player request quit also end the run here.
		return !Player.QuitRequested;
	}

	static KeyCode Key(string name)
	{
		// Key names are matched without regard to case ("space" or "Space"). An unknown name
		// throws an ArgumentException.
		return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
	}

	// A tap on the button of the active object at PATH: nothing if it is inactive or disabled.
	static void Click(string path)
	{
		// GameObject.Find returns only active objects, so an inactive target is reported as
		// missing.
		GameObject target = GameObject.Find(path);
		if (target == null) {
			Player.Print("click: no active object " + path);
			return;
		}
		UIButton button = target.GetComponent<UIButton>();
		// Objects without a UIButton still receive OnClick; only a UIButton that is present and
		// disabled blocks the click.
		if (button != null && !button.isEnabled) {
			Player.Print("click: " + path + " is disabled");
			return;
		}
		target.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
	}

	// Prints the active objects with their labels' texts and sprites' names.
	static void Show(string prefix)
	{
		foreach (GameObject root in Player.RootObjects())
			Show(root.transform, 0, prefix);
	}

	static void Show(Transform t, int depth, string prefix)
	{
		// An inactive object hides its whole subtree.
		if (!t.gameObject.activeInHierarchy) return;
		string path = PathOf(t);
		// The walk descends through ancestors of the prefix without printing them, and prints only
		// nodes whose path begins with it. The match is on plain text, so "UI/Panel" also matches
		// "UI/Panel2".
		if (path.StartsWith(prefix) || prefix.StartsWith(path)) {
			if (path.StartsWith(prefix)) {
				// The indentation is based on depth from the scene root, not from the prefix.
				StringBuilder sb = new StringBuilder(new string(' ', depth * 2)).Append(t.name);
				UILabel label = t.GetComponent<UILabel>();
				if (label != null) sb.Append(" label=\"").Append(label.text).Append('"');
				UISprite sprite = t.GetComponent<UISprite>();
				if (sprite != null) sb.Append(" sprite=").Append(sprite.spriteName);
				if (sprite != null && sprite.fillAmount < 1f) sb.Append(" fill=").Append(sprite.fillAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
				tk2dSprite tk = t.GetComponent<tk2dSprite>();
				if (tk != null || t.GetComponent<Camera>() != null) sb.Append(" at=").Append(t.position);
				tk2dSpriteAnimator animator = t.GetComponent<tk2dSpriteAnimator>();
				if (animator != null && animator.CurrentClip != null) sb.Append(" clip=").Append(animator.CurrentClip.name);
				Player.Print(sb.ToString());
			}
			foreach (Transform child in t) Show(child, depth + 1, prefix);
		}
	}

	/// <summary>
	/// The path is built as the names from the root down, joined with '/', the same form
	/// GameObject.Find accepts.
	/// </summary>
	static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }
}
