// The host's part of the Unity player: the objects and Inspector values that the scene files of
// MainMenu, T_Selection and Football_Match would hold. No scene files are written.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public const int Teams = 39;

	/// <summary>
	/// Each new GameObject adds itself to the live scene, and adding a script runs its Awake at
	/// once; an unknown scene name throws.
	/// </summary>
	public static void Build (string scene) {
		if (scene == "MainMenu") {
			var ball = new GameObject("Sphere");
			ball.AddComponent<Sphere>();
			ball.AddComponent<Rotate>().angle = 5;
			// Set before Fill runs, so Fill leaves it alone.
			Script<MainMenu>("MainMenu").sphere = ball;
		} else if (scene == "T_Selection") {
			Script<InGameState_Script>("InGameState");
			Script<PurchasingMenu>("PurchasingMenu");
		} else if (scene == "Football_Match") {
			Script<InGameState_Script>("InGameState");
			var hud = Script<ScorerTimeHUD>("ScorerTimeHUD");
			hud.gameObject.AddComponent<GUIText>();
			hud.sprites_Images = new[] { new Sprite { name = "lose" }, new Sprite { name = "win" } };
			Script<ScoreHUD>("ScoreHUD").gameObject.AddComponent<GUIText>();
			Shield("Shield_local", "country_a_name");
			Shield("Shield_visiting", "country_b_name");
			var goal = Script<goal_sound>("Goal").gameObject;
			goal.AddComponent<Collider>();
			goal.AddComponent<resetGame>();
			Script<InterstitialAdShow>("InterstitialAdShow");
		} else {
			throw new ArgumentException("No scene named " + scene);
		}
		// This is a copy because Fill adds objects to the scene while it runs; the objects Fill
		// makes are not filled in turn.
		foreach (var gameObject in PlayerLoop.Scene.ToArray())
			foreach (var script in gameObject.GetComponents<MonoBehaviour>()) Fill(script);
	}

	/// <summary>
	/// Awake has already run when this returns, before Fill, so Awake sees the public fields still
	/// empty.
	/// </summary>
	static T Script<T> (string name) where T : MonoBehaviour {
		return new GameObject(name).AddComponent<T>();
	}

	static void Shield (string name, string key) {
		var shield = new GameObject(name);
		shield.AddComponent<SpriteRenderer>();
		shield.AddComponent<SetShield>().localOrVisiting = key;
	}

	// Fills each public field that the scene leaves empty, as a scene file would hold it.
	static void Fill (MonoBehaviour script) {
		// Value-type fields are never null, so only unset references are filled. Sprite and
		// Texture arrays get Teams blank assets named by index, so a saved index 32 shows as
		// sprite 32. Other arrays get one made element, GameObject and component fields get a new
		// object named after the field, and any other type stays null.
		foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			var type = field.FieldType;
			if (field.GetValue(script) != null) continue;
			if (type.IsArray) {
				var element = type.GetElementType();
				bool perTeam = element == typeof(Sprite) || element == typeof(Texture);
				var items = Array.CreateInstance(element, perTeam ? Teams : 1);
				for (int i = 0; i < items.Length; i++)
					items.SetValue(perTeam ? Blank(element, i.ToString()) : Make(element, field.Name), i);
				field.SetValue(script, items);
			} else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) {
				field.SetValue(script, Make(type, field.Name));
			}
		}
	}

	static object Blank (Type type, string name) {
		var asset = (UnityEngine.Object) Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}

	/// <summary>
	/// A GameObject gets a Text so Show prints its text; a Button gets an Image first so its image
	/// property finds one.
	/// </summary>
	static object Make (Type type, string name) {
		var holder = new GameObject(name);
		if (type == typeof(GameObject)) {
			holder.AddComponent<Text>();
			return holder;
		}
		if (type == typeof(Button)) holder.AddComponent<Image>();
		return holder.AddComponent(type);
	}
}
