// A plain stand-in for the Unity engine: physics, sound, saved settings and the engine's globals.
// Nothing renders and nothing detects collisions; the host sets the globals and sends collisions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	// Mass 1; the host moves the body by its velocity each frame. There is no gravity.
	public class Rigidbody : Component {
		public Vector3 velocity;
		bool kinematic;

		public bool isKinematic {
			get { return kinematic; }
			set {
				kinematic = value;
				if (value)
					Sleep ();
			}
		}

		public void AddForce (Vector3 force) {
			if (!kinematic)
				velocity += force * Time.deltaTime;
		}

		public void Sleep () {
			velocity = new Vector3 ();
		}
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject { get; set; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	// Kept in PlayerPrefs.txt in the working folder, a "key<TAB>value" line each, read on first use
	// and written on each change, so progress lasts from one run to the next. A missing key reads 0.
	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				if (values == null)
					values = File.Exists (path) ? File.ReadLines (path).Select (l => l.Split ('\t')).ToDictionary (p => p[0], p => p[1]) : new Dictionary<string, string> ();
				return values;
			}
		}

		public static bool HasKey (string key) {
			return Values.ContainsKey (key);
		}

		public static int GetInt (string key) {
			return Values.TryGetValue (key, out string v) && int.TryParse (v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;
		}

		public static float GetFloat (string key) {
			return Values.TryGetValue (key, out string v) && float.TryParse (v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;
		}

		public static void SetInt (string key, int value) {
			Set (key, value.ToString (CultureInfo.InvariantCulture));
		}

		public static void SetFloat (string key, float value) {
			Set (key, value.ToString (CultureInfo.InvariantCulture));
		}

		public static void DeleteAll () {
			Values.Clear ();
			Save ();
		}

		static void Set (string key, string value) {
			Values[key] = value;
			Save ();
		}

		static void Save () {
			File.WriteAllLines (path, Values.Select (p => p.Key + "\t" + p.Value));
		}
	}

	// The host names the scene, builds the one asked for after the frame and stops when quit.
	public static class Application {
		public static string loadedLevelName;
		public static int requestedLevel = -1;
		public static bool quitRequested;

		public static void LoadLevel (int index) {
			requestedLevel = index;
		}

		public static void Quit () {
			quitRequested = true;
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Screen {
		public static int height;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
