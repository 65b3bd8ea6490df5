// The host: plays the Unity player's part. It opens a scene (MainMenu unless an argument names
// another), runs its frames and passes on the commands typed on standard input, one a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static void Main (string[] args) {
		Run(args.Length > 0 ? args[0] : "MainMenu", Console.In);
	}

	public static void Run (string scene, TextReader input) {
		// Commands such as "set ScorerTimeHUD.timeMatch 2699.9" must parse with a dot on any
		// machine locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		PlayerLoop.SceneLoader = Scenes.Build;
		PlayerLoop.Load(scene);
		PlayerLoop.Frame();
		string line;
		// Ends at end of input or once Application.Quit sets quit, so later commands are never
		// read; each command gets one frame, and a requested scene load happens in that frame.
		while (!PlayerLoop.quit && (line = input.ReadLine()) != null) {
			Command(line.Trim().Split(' ', 3));
			PlayerLoop.Frame();
		}
	}

	static void Command (string[] words) {
		if (words[0] == "wait") {
			// Runs round(seconds × 30) frames, so "wait 1" is 30 frames, plus the loop's one.
			PlayerLoop.Run(float.Parse(words[1]));
		} else if (words[0] == "trigger") {
			foreach (var script in Scripts().Where(s => s.gameObject.name == words[1]))
				script.GetType().GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(script, new object[] { script.GetComponent<Collider>() });
		} else if (words[0] == "set") {
			// Form Class.field value: the first script of that class gets the value converted to
			// the field's type, or an enum member by name; if no such script exists, this throws.
			var name = words[1].Split('.');
			var script = Scripts().First(s => s.GetType().Name == name[0]);
			var field = script.GetType().GetField(name[1]);
			field.SetValue(script, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, words[2]) : Convert.ChangeType(words[2], field.FieldType));
		} else if (words[0] == "show") {
			foreach (var gameObject in PlayerLoop.Scene) Console.WriteLine(Show(gameObject));
		} else {
			// Any other word is taken as a public parameterless method and called on the first
			// script, in scene order, that has it.
			var script = Scripts().FirstOrDefault(s => s.GetType().GetMethod(words[0], Type.EmptyTypes) != null);
			if (script == null) Console.WriteLine("No button calls " + words[0]);
			else script.GetType().GetMethod(words[0], Type.EmptyTypes).Invoke(script, null);
		}
	}

	/// <summary>
	/// Unlike the player loop's list, this keeps scripts on inactive objects.
	/// </summary>
	static MonoBehaviour[] Scripts () {
		return PlayerLoop.Scene.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
	}

	// One line for an object: its name, whether it is active, and what it shows.
	public static string Show (GameObject gameObject) {
		var line = gameObject.name + (gameObject.activeSelf ? " active" : " inactive");
		foreach (var component in gameObject.GetComponents<Component>()) {
			// Arms are tried in order, so SpriteRenderer and RectTransform must stay above their
			// base types Renderer and Transform.
			line += component switch {
				Text text => " text \"" + text.text + "\"",
				GUIText text => " text \"" + text.text + "\"",
				Image image => " sprite " + image.sprite?.name,
				SpriteRenderer renderer => " sprite " + renderer.sprite?.name,
				Renderer renderer => " texture " + renderer.material.mainTexture?.name,
				RectTransform rect => " at " + rect.anchoredPosition3D,
				Transform turned when turned.eulerAngles.z != 0 => " turned " + turned.eulerAngles.z,
				_ => ""
			};
		}
		return line;
	}
}
