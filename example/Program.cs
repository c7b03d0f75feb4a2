// The example start: does Unity's part for the scripts in src/. It builds each scene's objects as
// its scene file would, reads commands from standard input, one a line, and runs frames.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	// The open scene's screen, whose public methods the UI buttons call.
	public static MonoBehaviour screen;
	// The screen's panels and lock overlays, in the order the status line names them.
	public static GameObject[] panels;

	static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			if (line.Trim() == "")
				continue;
			Run(line);
			Console.WriteLine(Status());
		}
	}

	// The build list, then the main menu opens.
	public static void Start()
	{
		Engine.scenes = new[] { "", "Mainmenu", "LevelsMenu", "Level" };
		Engine.build = Build;
		Engine.Load(1);
	}

	// Builds a scene's objects as its scene file would.
	static void Build(int index)
	{
		var root = new GameObject(Engine.scenes[index]);
		if (index == 1) {
			var menu = root.AddComponent<Mainmenu>();
			menu.quitpanel = Panel("quitpanel", false);
			menu.loadingz = Panel("loadingz", false);
			screen = menu;
			panels = new[] { menu.quitpanel, menu.loadingz };
		} else if (index == 2) {
			var levels = root.AddComponent<Levelsslection>();
			levels.loadinglevelsscren = Panel("loadinglevelsscren", true);
			var locks = Enumerable.Range(2, 19).Select(level => Panel("lock" + level, true)).ToArray();
			// Set as Unity's serializer sets a private [SerializeField].
			typeof(Levelsslection).GetField("LockedeBtn", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(levels, locks);
			screen = levels;
			panels = locks.Prepend(levels.loadinglevelsscren).ToArray();
		} else {
			screen = root.AddComponent<collision>();
			panels = new GameObject[0];
			Debug.Log("LevelSelected " + Levelsslection.LevelSelected);
		}
	}

	static GameObject Panel(string name, bool shown)
	{
		var panel = new GameObject(name);
		panel.SetActive(shown);
		return panel;
	}

	// Runs one command; each but frames is followed by one frame.
	public static void Run(string command)
	{
		var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0]) {
		case "key":
			Engine.Press(Enum.Parse<KeyCode>(words[1]));
			break;
		case "click":
			screen.GetType().GetMethod(words[1]).Invoke(screen, words.Skip(2).ToArray<object>());
			break;
		case "pref":
			PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
			break;
		case "collide":
			screen.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = words[1] } });
			break;
		case "frames":
			for (int i = 0; i < int.Parse(words[1]); i++)
				Engine.Frame();
			return;
		}
		Engine.Frame();
	}

	// The scene, Time.timeScale, AudioListener.volume and the panels shown.
	static string Status()
	{
		var shown = panels.Where(panel => panel.activeSelf).Select(panel => panel.name);
		return Engine.scenes[Engine.scene] + " time " + Time.timeScale + " volume " + AudioListener.volume + " shown: " + string.Join(" ", shown);
	}
}
