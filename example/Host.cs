// The host's part of the start: turns host events, one a line, into what the engine would get
// (frames, keys, trigger contacts, clicks and animation events), and tells what changed on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	public const float FrameTime = 1f / 60;

	static List<GameObject> shown = new List<GameObject>();
	static readonly Dictionary<UILabel, string> labels = new Dictionary<UILabel, string>();
	static readonly StringBuilder output = new StringBuilder();
	static string level;
	static bool quit;

	/// <summary>Registers the scenes, loads one (the program starts in main) and runs its first frame.</summary>
	public static string Start(string scene = "main")
	{
		Scenes.Register();
		shown.Clear();
		labels.Clear();
		level = null;
		quit = EngineHost.quitRequested = false;
		Application.LoadLevel(scene);
		Frame();
		return Flush();
	}

	/// <summary>
	/// One host event: "wait S" runs S seconds of frames, "key NAME" holds a key for a frame, "hit TAG"
	/// has every Bullet touch a collider tagged TAG, any other word is a click or an animation event.
	/// Returns a line for each frame that changed what is on screen.
	/// </summary>
	public static string Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		switch (words[0]) {
		case "wait":
			for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime); i > 0; i--) Frame();
			break;
		case "key":
			EngineHost.Press(Enum.Parse<KeyCode>(words[1]));
			Frame();
			break;
		case "hit":
			GameObject wall = EngineHost.Asset(new GameObject(words[1]) { tag = words[1] });
			wall.AddComponent<Collider>();
			foreach (GameObject bullet in GameObject.FindGameObjectsWithTag("Bullet")) EngineHost.Contact(bullet, wall);
			Frame();
			break;
		default:
			if (EngineHost.Send(words[0]) == 0) {
				output.AppendLine("nothing answers " + words[0]);
			} else {
				Frame();
			}
			break;
		}
		return Flush();
	}

	static void Frame()
	{
		EngineHost.Frame(FrameTime);
		List<string> changes = new List<string>();
		if (Application.loadedLevelName != level) changes.Add("level=" + (level = Application.loadedLevelName));
		List<GameObject> now = EngineHost.sceneObjects.Where(g => g.activeInHierarchy).ToList();
		HashSet<GameObject> before = new HashSet<GameObject>(shown), after = new HashSet<GameObject>(now);
		changes.AddRange(shown.Where(g => !after.Contains(g)).Select(g => "-" + g.name));
		changes.AddRange(now.Where(g => !before.Contains(g)).Select(g => "+" + g.name));
		shown = now;
		foreach (UILabel label in now.Select(g => g.GetComponent<UILabel>()).Where(l => l != null)) {
			labels.TryGetValue(label, out string text);
			if (text != label.text) {
				labels[label] = label.text;
				changes.Add(label.gameObject.name + "=\"" + label.text + "\"");
			}
		}
		if (EngineHost.openedURL != null) {
			changes.Add("url=" + EngineHost.openedURL);
			EngineHost.openedURL = null;
		}
		if (EngineHost.quitRequested && !quit) {
			quit = true;
			changes.Add("quit");
		}
		if (changes.Count > 0) output.AppendLine(Time.time.ToString("0.00s ", CultureInfo.InvariantCulture) + string.Join(" ", changes));
	}

	static string Flush()
	{
		string text = output.ToString();
		output.Clear();
		return text;
	}
}
