using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's part: starts the game as the phone would, then takes one command a line
/// from standard input: tap NAME, wait SECONDS, enter NAME, leave NAME, hit NAME, look, quit.
/// </summary>
public static class Game
{
	public const float Frame = 1f / 30;

	/// <summary>A fresh start: the ad manager, kept across loads, then the Menu scene, whose scripts start on the next frame.</summary>
	public static void Start()
	{
		Host.Reset();
		Host.SetScreen(1280, 720);
		Host.SetPlatform(RuntimePlatform.Android);
		Scenes.Register();
		new GameObject("IntegerAdsManager").AddComponent<IntegerAdsManager>();
		Application.LoadLevel("Menu");
		Host.Step(Frame);
	}

	public static void Run()
	{
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
			Do(line.Trim());
	}

	static void Do(string line)
	{
		string[] words = line.Split(' ', 2);
		string name = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "tap": Tap(name); break;
			case "wait":
				for (int i = (int)Math.Round(float.Parse(name, CultureInfo.InvariantCulture) / Frame); i > 0; i--) Host.Step(Frame);
				break;
			case "enter": Contact(name, "OnTriggerEnter", false); break;
			case "leave": Contact(name, "OnTriggerExit", false); break;
			case "hit": Contact(name, "OnCollisionEnter", true); break;
			case "look": Look(); break;
			case "": break;
			default: Console.WriteLine("Commands: tap NAME, wait SECONDS, enter NAME, leave NAME, hit NAME, look, quit"); break;
		}
	}

	/// <summary>Presses the centre of the named GUI texture for one frame, if it is on screen.</summary>
	static void Tap(string name)
	{
		GameObject g = GameObject.Find(name);
		if (g == null || g.guiTexture == null) { Console.WriteLine("No " + name + " to tap"); return; }
		Rect r = g.guiTexture.GetScreenRect();
		Vector2 centre = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		if (!new Rect(0, 0, Screen.width, Screen.height).Contains(centre)) { Console.WriteLine(name + " is not on screen"); return; }
		Host.Press(centre, Frame);
	}

	/// <summary>The engine's physics: the spawned train's front meets the named object.</summary>
	static void Contact(string name, string message, bool collision)
	{
		GameObject train = GameObject.FindWithTag("Playerbody"), other = GameObject.Find(name);
		if (train == null || other == null) { Console.WriteLine("No " + (train == null ? "train" : name) + " here"); return; }
		train.SendMessage(message, collision ? new Collision(other) : other.GetComponent<Collider>());
		Host.Step(Frame);
	}

	static void Look()
	{
		Console.WriteLine("Scene " + Application.loadedLevelName);
		foreach (GameObject g in Host.Scene())
		{
			if (!g.activeInHierarchy) continue;
			if (g.guiTexture != null)
			{
				Rect r = g.guiTexture.GetScreenRect();
				if (r.x < Screen.width && r.y < Screen.height && r.x + r.width > 0 && r.y + r.height > 0)
					Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} [{1}] alpha {2:0.##}", g.name, g.guiTexture.texture == null ? "-" : g.guiTexture.texture.name, g.guiTexture.color.a));
			}
			Vector3 p = g.transform.position;
			if (g.guiText != null && p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1)
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} \"{1}\" alpha {2:0.##}", g.name, g.guiText.text, g.guiText.color.a));
		}
	}
}
