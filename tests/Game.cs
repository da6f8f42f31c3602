using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays a level through the start's own builders and commands, keeping what it prints.</summary>
public class Game {
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// A fresh run of the game that loads the level, with PlayerPrefs in a fresh file holding these
	/// KEY=VALUE lines.
	/// </summary>
	public Game(int level, params string[] prefs) {
		EnemyManager.TimeAchievementOnce = false;
		PrefsFile = Path.GetTempFileName();
		File.WriteAllLines(PrefsFile, prefs);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
		Console.SetOut(output);
		Levels.Register();
		Host.Load(level);
	}

	public string PrefsFile { get; }

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Run(params string[] commands) {
		int start = output.GetStringBuilder().Length;
		foreach (var command in commands) Program.Command(command);
		return output.ToString().Substring(start);
	}

	public GameObject this[string name] { get { return Host.objects.Find(o => o.name == name); } }
}
