// The example host, playing Unity's part for the title scene (see README.md).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Program {

	public static void Main(string[] args)
	{
		// Each argument is a key=value pair split at the first '=' only, so "LevelName=a=b" stores
		// "a=b". A value that parses as an int goes through SetInt and anything else through
		// SetString, which matters because GetInt ignores string entries.
		foreach (string pair in args) {
			string[] keyValue = pair.Split(new char[] { '=' }, 2);
			int number;
			if (int.TryParse(keyValue[1], out number))
				PlayerPrefs.SetInt(keyValue[0], number);
			else
				PlayerPrefs.SetString(keyValue[0], keyValue[1]);
		}
		GameObject[] scene = LoadScene();
		// The loop starts at 1 because LoadScene puts the title GUI object at index 0 and the
		// three characters after it. Each clip speed printed here was set by that character's
		// Start.
		for (int k = 1; k < scene.Length; k++)
			foreach (KeyValuePair<string, AnimationState> clip in scene[k].GetComponent<Animation>().states)
				Console.WriteLine(scene[k].name + ": " + clip.Key + " at speed " + clip.Value.speed);
		TitleGUI gui = scene[0].GetComponent<TitleGUI>();
		Console.WriteLine(Status(gui));
		string line;
		// Each input line is one frame: "Escape" marks that key as released, and any other text is
		// sent as a handler name. Update then runs, and the key is reset so it counts for that
		// single frame. The loop ends once the game quits or input runs out.
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
			if (line == "Escape")
				Input.releasedKey = KeyCode.Escape;
			else
				scene[0].SendMessage(line);
			scene[0].SendMessage("Update");
			Input.releasedKey = KeyCode.None;
			Console.WriteLine(Status(gui));
			// Clearing this makes the status show a leaderboard only in the frame that opened it.
			SA_Singleton<GooglePlayManager>.Instance.shownLeaderboard = null;
		}
	}

	// Builds the title scene as its inspector would and sends Start.
	public static GameObject[] LoadScene()
	{
		TitleGUI gui = new GameObject("Title").AddComponent<TitleGUI>();
		// MainMenu and LoginPlease start shown, so Shown reports "MainMenu LoginPlease" before any
		// input.
		gui.MainMenu = Panel("MainMenu", true);
		gui.SelectBuyOBJ = Panel("SelectBuyOBJ", false);
		gui.ShopOBJ = Panel("ShopOBJ", false);
		gui.GamePlay = Panel("GamePlay", false);
		gui.LoginPlease = Panel("LoginPlease", true);
		// Every public UILabel field gets its own label object, so Start can write text into each
		// one without a null reference.
		foreach (FieldInfo label in typeof(TitleGUI).GetFields())
			if (label.FieldType == typeof(UILabel))
				label.SetValue(gui, new GameObject(label.Name).AddComponent<UILabel>());
		// Prices are set before Start because Start writes them into the price labels.
		gui.MaganetValue = 200;
		gui.SprintValue = 300;
		gui.DoubleJumpValue = 400;
		gui.DoubleValue = 500;
		// Main and the tests rely on this order: the GUI object first, then the three characters.
		GameObject[] scene = { gui.gameObject, Character<animation0>("bad ninja"), Character<animation1>("samurai"), Character<animation2>("ninja") };
		// Start is sent only after all wiring is done, so each script sees its panels, labels and
		// prices.
		foreach (GameObject o in scene)
			o.SendMessage("Start");
		return scene;
	}

	static GameObject Panel(string name, bool shown)
	{
		GameObject panel = new GameObject(name);
		panel.SetActive(shown);
		return panel;
	}

	static GameObject Character<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject character = new GameObject(name);
		// Animation is added before T so that T's Start finds it through the animation property.
		character.AddComponent<Animation>();
		return character.AddComponent<T>().gameObject;
	}

	/// <summary>
	/// Returns the names of the active panels in a fixed order, separated by single spaces, or an
	/// empty string if none is shown.
	/// </summary>
	public static string Shown(TitleGUI gui)
	{
		string shown = "";
		foreach (GameObject panel in new GameObject[] { gui.MainMenu, gui.SelectBuyOBJ, gui.ShopOBJ, gui.GamePlay, gui.LoginPlease })
			if (panel.activeSelf)
				shown += " " + panel.name;
		return shown.Trim();
	}

	public static bool SignedIn()
	{
		return GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED;
	}

	static string Status(TitleGUI gui)
	{
		// A null URL or leaderboard prints as nothing after its label.
		return "gold " + gui.GoldLabel.text + " Magnet " + gui.MagnetLable.text + " Sprint " + gui.SprintLable.text
			+ " DoubleJump " + gui.DoubleJumpLable.text + " Double " + gui.DoubleLable.text + " | shown: " + Shown(gui)
			+ " | scene: " + Application.loadedLevelName + " | url: " + Application.openedURL
			+ " | leaderboard: " + SA_Singleton<GooglePlayManager>.Instance.shownLeaderboard
			+ " | signed in: " + SignedIn() + (Application.hasQuit ? " | quit" : "");
	}
}
