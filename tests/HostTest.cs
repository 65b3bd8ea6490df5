using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the host on a scene with typed commands, as a user does, from a fresh player: PlayerPrefs
/// and the scripts' static fields outlive a scene, so each test clears them first.
/// </summary>
public abstract class HostTest {

	protected HostTest () {
		PlayerPrefs.DeleteAll();
		PlayerLoop.quit = AudioListener.pause = false;
		ScorerTimeHUD.Game_Paused = ScorerTimeHUD.Game_half = ScorerTimeHUD.GameEnd = resetGame.resetGameMatch = false;
	}

	// Returns what the host printed.
	protected static string Run (string scene, params string[] commands) {
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Run(scene, new StringReader(string.Join("\n", commands)));
		return output.ToString();
	}

	protected static GameObject Find (string name) {
		return PlayerLoop.Scene.First(o => o.name == name);
	}

	protected static string Show (string name) {
		return Program.Show(Find(name));
	}

	protected static int Count (string output, string line) {
		return output.Split('\n').Count(l => l.TrimEnd() == line);
	}
}
