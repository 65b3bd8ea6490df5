// Stand-in for the Unity engine's object model (UnityEngine): only the members that the game's
// scripts and the host call. No rendering, physics or sound; a sound played prints its clip's name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;

		public static Object FindObjectOfType (Type type) {
			return PlayerLoop.Scene.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			AddComponent(typeof(Transform));
			PlayerLoop.Scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		/// <summary>
		/// Unlike Unity, toggling here calls no OnEnable or OnDisable.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public Component AddComponent (Type type) {
			var component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			// Awake runs here even on an inactive object, where Unity waits until the object is
			// activated.
			if (component is MonoBehaviour) PlayerLoop.Call(component, "Awake");
			return component;
		}

		public T AddComponent<T> () where T : Component { return (T) AddComponent(typeof(T)); }
		public T GetComponent<T> () { return GetComponents<T>().FirstOrDefault(); }
		/// <summary>
		/// Searches only this object, unlike Unity, which also searches the object's children.
		/// </summary>
		public T GetComponentInChildren<T> () { return GetComponent<T>(); }
		public T[] GetComponents<T> () { return components.OfType<T>().ToArray(); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T> () { return gameObject.GetComponentInChildren<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { PlayerLoop.StartCoroutine(routine); }
		public static void print (object message) { Console.WriteLine(message); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
		public override string ToString () { return FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})"); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		/// <summary>
		/// Always (0, 0, 1) here, whatever the rotation, unlike Unity's.
		/// </summary>
		public Vector3 forward { get { return new Vector3(0, 0, 1); } }

		// Turns about an axis through point; only turns about the object's own position are made.
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			var turned = eulerAngles + axis * angle;
			eulerAngles = new Vector3(turned.x % 360, turned.y % 360, turned.z % 360);
		}
	}

	public class RectTransform : Transform {
		public Vector3 anchoredPosition3D;
	}

	public class Collider : Component { }
	public class Texture : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class GUIText : Component { public string text; }
	public class Material : Object { public Texture mainTexture; }
	public class Renderer : Component { public Material material = new Material(); }
	public class SpriteRenderer : Renderer { public Sprite sprite; }

	public static class AudioListener {
		public static bool pause;
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) {
			if (!AudioListener.pause) Console.WriteLine("Sound played: " + clip.name);
		}
	}

	public static class Time {
		/// <summary>
		/// Fixed at 1/30 s, unlike Unity, where it varies from frame to frame.
		/// </summary>
		public const float deltaTime = 1f / 30;
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame { }
}
