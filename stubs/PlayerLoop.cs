// Stand-in for the Unity player's frame loop: the live scene, Awake, Start, Update, coroutines,
// LeanTween and LateUpdate, one frame of Time.deltaTime at a time. The host gives it a scene loader.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class PlayerLoop {
		class Routine { public IEnumerator steps; public int frame; public double at; public bool endOfFrame; }

		public static readonly List<GameObject> Scene = new List<GameObject>();
		public static Action<string> SceneLoader;
		public static bool quit;
		static readonly List<Routine> routines = new List<Routine>();
		static int frameCount;
		static double time;

		public static void Load (string scene) {
			Scene.Clear();
			routines.Clear();
			LeanTween.tweens.Clear();
			Application.loadedLevelName = scene;
			SceneLoader(scene);
			Console.WriteLine("Scene loaded: " + scene);
			StartScripts();
		}

		public static void Run (float seconds) {
			for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Frame();
		}

		public static void Frame () {
			frameCount++;
			time += Time.deltaTime;
			StartScripts();
			foreach (var script in Scripts()) Call(script, "Update");
			Resume(false);
			LeanTween.update();
			foreach (var script in Scripts()) Call(script, "LateUpdate");
			Resume(true);
			var next = Application.levelToLoad;
			Application.levelToLoad = null;
			if (next != null) Load(next);
		}

		internal static void Call (object script, string method) {
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(script, null);
		}

		internal static void StartCoroutine (IEnumerator steps) {
			var routine = new Routine { steps = steps };
			if (Step(routine)) routines.Add(routine);
		}

		// Start runs before a script's first Update; no click reaches a new scene before it.
		static void StartScripts () {
			foreach (var script in Scripts().Where(s => !s.started)) {
				script.started = true;
				Call(script, "Start");
			}
		}

		static List<MonoBehaviour> Scripts () {
			return Scene.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
		}

		static void Resume (bool endOfFrame) {
			foreach (var routine in routines.ToList())
				if (routine.endOfFrame == endOfFrame && (endOfFrame || routine.frame < frameCount && time >= routine.at - 1e-6) && !Step(routine))
					routines.Remove(routine);
		}

		// Runs the routine to its next yield and notes when it goes on; false once it has ended.
		static bool Step (Routine routine) {
			if (!routine.steps.MoveNext()) return false;
			var wait = routine.steps.Current as WaitForSeconds;
			routine.frame = frameCount;
			routine.at = time + (wait == null ? 0 : wait.seconds);
			routine.endOfFrame = routine.steps.Current is WaitForEndOfFrame;
			return true;
		}
	}
}
