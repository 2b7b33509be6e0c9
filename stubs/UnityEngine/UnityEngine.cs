// A stand-in for the Unity engine, which is not on these machines and no registry serves: only the
// members the scripts call, and the player loop that the host (the example or a test) steps a frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public enum KeyCode { Q, W, S, A, D, I, K, J, L, P }

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString () => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}//eo Color

	public class Material {
		public Color color = new Color (1, 1, 1);
		public Material () {}
		public Material (Material source) { color = source.color; }
	}//eo Material

	public class Sprite { public string name; }

	public class GameObject {
		internal static List<GameObject> all = new List<GameObject> ();
		public string name;
		List<Component> components = new List<Component> ();

		public GameObject (string name) { this.name = name; all.Add (this); }

		public static GameObject Find (string name) => all.Find (o => o.name == name);

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		internal IEnumerable<MonoBehaviour> Behaviours => components.OfType<MonoBehaviour> ();
	}//eo GameObject

	public class Component {
		public GameObject gameObject;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public bool enabled = true;
	}

	public class MeshRenderer : Component {
		public Material sharedMaterial;
		bool ownCopy;
		// The first read swaps in this renderer's own copy of its material, so that others keep theirs.
		public Material material { get { if (!ownCopy) { sharedMaterial = new Material (sharedMaterial); ownCopy = true; } return sharedMaterial; } }
	}//eo MeshRenderer

	public class Animator : Component { public float speed = 1; }

	public class Animation : Component {}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (string methodName) => PlayerLoop.Run ((IEnumerator)Call (methodName));

		internal object Call (string methodName) => GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}//eo MonoBehaviour

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Input {
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> (), before = new HashSet<KeyCode> ();
		public static bool GetKey (KeyCode key) => held.Contains (key);
		public static bool GetKeyDown (KeyCode key) => held.Contains (key) && !before.Contains (key);
		public static bool GetKeyUp (KeyCode key) => before.Contains (key) && !held.Contains (key);
	}//eo Input

	public static class Time {
		public static float deltaTime, time;
	}

	public static class RenderSettings { public static float ambientIntensity = 1; }

	public static class Mathf { public static float Abs (float f) => Math.Abs (f); }

	public static class Random {
		static System.Random source = new System.Random ();
		public static float value => (float)source.NextDouble ();
	}

	public static class Debug { public static void Log (object message) => Console.WriteLine (message); }

	public static class Application {
		// Scenes are not written, so loading one records its index here (-1 before any) for the host.
		public static int loadedLevel = -1;
		public static void LoadLevel (int index) { Debug.Log ("Loading level " + index); loadedLevel = index; }
	}//eo Application

	/// <summary>
	/// Reads the Resources folder that the game ships beside its build: a .mat file holds a material's
	/// colour as "r g b a", a .png file is a sprite named after it.
	/// </summary>
	public static class Resources {
		static string root = Path.Combine (AppContext.BaseDirectory, "Resources");

		public static object Load (string path) {
			string folder = Path.GetDirectoryName (Path.Combine (root, path));
			string file = Directory.Exists (folder) ? Directory.GetFiles (folder, Path.GetFileName (path) + ".*").FirstOrDefault () : null;
			return file == null ? null : Read (file);
		}

		public static T[] LoadAll<T> (string path) {
			string folder = Path.Combine (root, path);
			if (!Directory.Exists (folder)) return new T[0];
			return Directory.GetFiles (folder).OrderBy (f => f, StringComparer.Ordinal).Select (Read).OfType<T> ().ToArray ();
		}

		static object Read (string file) {
			if (file.EndsWith (".png")) return new Sprite { name = Path.GetFileNameWithoutExtension (file) };
			if (!file.EndsWith (".mat")) return null;
			float[] c = File.ReadAllText (file).Split ((char[])null, StringSplitOptions.RemoveEmptyEntries).Select (s => float.Parse (s, CultureInfo.InvariantCulture)).ToArray ();
			return new Material { color = new Color (c[0], c[1], c[2], c[3]) };
		}
	}//eo Resources

	/// <summary>
	/// The player loop: the host calls Frame once a frame with its seconds and the keys held in it.
	/// </summary>
	public static class PlayerLoop {
		static List<(IEnumerator routine, float at)> waiting = new List<(IEnumerator, float)> ();

		public static void Frame (float seconds, params KeyCode[] keys) {
			Input.before = Input.held;
			Input.held = new HashSet<KeyCode> (keys);
			Time.deltaTime = seconds;
			Time.time += seconds;
			// Coroutines started in this frame wait for the next one at the least.
			var due = waiting;
			waiting = new List<(IEnumerator, float)> ();
			var behaviours = GameObject.all.SelectMany (o => o.Behaviours).ToList ();
			foreach (var b in behaviours) {
				if (!b.started) { b.started = true; b.Call ("Start"); }
			}
			foreach (var b in behaviours) b.Call ("Update");
			foreach (var w in due) {
				if (w.at <= Time.time) Run (w.routine); else waiting.Add (w);
			}
		}//eo Frame

		internal static void Run (IEnumerator routine) {
			if (routine.MoveNext ()) waiting.Add ((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// Clears the engine's static state, as a new scene would, for a host that starts over.
		public static void Reset () {
			GameObject.all.Clear ();
			waiting.Clear ();
			Input.held.Clear ();
			Input.before.Clear ();
			Time.time = Time.deltaTime = 0;
			RenderSettings.ambientIntensity = 1;
			Application.loadedLevel = -1;
		}//eo Reset
	}//eo PlayerLoop
}
