using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start of the game through the example, as on a new phone: the scripts' static values
/// are set back as at launch, then typed commands run and what the game prints is kept.
/// </summary>
public class Play
{
	static readonly List<(FieldInfo, object)> launch = new List<(FieldInfo, object)>();
	readonly StringWriter output = new StringWriter();

	static Play()
	{
		foreach (Type type in typeof(Menu).Assembly.GetTypes())
			if (!type.ContainsGenericParameters)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) launch.Add((f, f.GetValue(null)));
	}

	public Play()
	{
		foreach ((FieldInfo field, object value) in launch) field.SetValue(null, value);
		Console.SetOut(output);
		Game.Start();
	}

	/// <summary>Runs the commands, one a line; returns what the game printed meanwhile.</summary>
	public string Do(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		Console.SetIn(new StringReader(string.Join("\n", commands)));
		Game.Run();
		return output.ToString().Substring(from);
	}

	/// <summary>All that the game printed since the start.</summary>
	public string Output { get { return output.ToString(); } }

	public void ToTrainPage(int level)
	{
		Do("wait 3", "tap Play", "wait 3");
		if (level > 5) Do("tap Levelnext", "wait 1.5");
		Do("tap Level" + level, "wait 3.5");
	}

	public void ToLevel(int level)
	{
		ToTrainPage(level);
		Do("tap Select", "wait 1.5");
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static bool OnScreen(string name)
	{
		Rect r = Find(name).guiTexture.GetScreenRect();
		return new Rect(0, 0, Screen.width, Screen.height).Contains(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
	}

	public static string TextureOf(string name)
	{
		Texture t = Find(name).guiTexture.texture;
		return t == null ? null : t.name;
	}
}
