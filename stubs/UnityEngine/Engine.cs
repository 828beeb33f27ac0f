// Stand-in for the engine's player loop (UnityEngine). The host (the example, the tests) builds a
// scene in code, runs frames and gives the player's clicks, keys and touches through this class;
// it reads back the screen, the sounds played and the lines the engine printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public struct Control {
			public string kind;
			public Rect rect;
			public string text;
			public Color color;
		}
		internal class Pending {
			public MonoBehaviour owner;
			public string method;
			public float time;
		}

		internal static List<GameObject> scene = new List<GameObject> ();
		internal static List<Pending> invokes = new List<Pending> ();
		internal static List<Coroutine> coroutines = new List<Coroutine> ();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		internal static string pendingLevel;
		internal static Vector2? click;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		/// <summary>The lines the engine printed, oldest first.</summary>
		public static readonly List<string> Lines = new List<string> ();
		/// <summary>Every clip played, oldest first.</summary>
		public static readonly List<AudioClip> Played = new List<AudioClip> ();
		/// <summary>The controls drawn by the last OnGUI pass, in drawing order.</summary>
		public static List<Control> Drawn = new List<Control> ();
		/// <summary>Called with the level's name after a level load, where the host builds it.</summary>
		public static Action<string> LevelLoaded;

		public static IEnumerable<GameObject> Objects { get { return scene.ToList (); } }
		public static IEnumerable<string> Texts { get { return Drawn.Where (c => c.text != null).Select (c => c.text); } }

		public static void Print (string line) { Lines.Add (line); }

		/// <summary>An empty scene at time 0, as the engine starts.</summary>
		public static void Reset () {
			scene.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
			destroys.Clear ();
			Lines.Clear ();
			Played.Clear ();
			Drawn = new List<Control> ();
			pendingLevel = null;
			click = null;
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Time.frameCount = 0;
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			Input.Clear ();
			Physics.contacts.Clear ();
			LevelLoaded = null;
		}

		// The host's input for the next frame.
		public static void PressKey (string key) { Input.keys.Add (key); }
		public static void MouseButtonDown (Vector3 position) {
			Input.mousePosition = position;
			Input.mouseDown = true;
		}
		public static void SetAxis (string axis, float value) { Input.axes [axis] = value; }
		public static void Touch (TouchPhase phase, Vector2 position) {
			Input.touchList.Add (new Touch { phase = phase, position = position });
		}

		/// <summary>Clicks a point of the screen (GUI coordinates, from the top left) in the next frame.</summary>
		public static void Click (Vector2 point) {
			click = point;
			Frame ();
		}
		/// <summary>Clicks the control showing that text on screen; false when no control shows it.</summary>
		public static bool Click (string text) {
			foreach (Control c in Drawn)
				if (c.text == text) {
					Click (c.rect.center);
					return true;
				}
			return false;
		}

		/// <summary>Runs frames of the given length for that many seconds.</summary>
		public static void Run (float seconds, float frame = 1f / 60) {
			for (float t = 0; t < seconds - 1e-4f; t += frame)
				Frame (frame);
		}

		public static void Frame (float seconds = 1f / 60) {
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Physics.Simulate ();
			List<MonoBehaviour> scripts = Scripts ();
			foreach (MonoBehaviour s in scripts)
				if (Runs (s) && !s.started) {
					s.started = true;
					Call (s, "Start", null);
				}
			foreach (MonoBehaviour s in scripts)
				if (Runs (s) && s.started)
					Call (s, "Update", null);
			foreach (GameObject go in scene.ToList ())
				if (go.isActive && !go.destroyed)
					foreach (Behaviour b in go.components.OfType<Behaviour> ().ToList ()) {
						if (b.enabled && b is Animator)
							Send (go, "OnAnimatorMove", null, false);
						if (b.enabled && b is NavMeshAgent agent)
							agent.Move ();
					}
			foreach (Pending p in invokes.ToList ())
				if (p.time <= Time.time) {
					invokes.Remove (p);
					if (Object.Alive (p.owner) && !Call (p.owner, p.method, null))
						Print ("Trying to Invoke method: " + p.owner.GetType ().Name + "." + p.method + " couldn't be called.");
				}
			foreach (Coroutine c in coroutines.ToList ()) {
				if (!Object.Alive (c.owner))
					c.done = true;
				else if (Time.frameCount >= c.resumeFrame && Time.time >= c.resumeTime)
					Step (c);
			}
			coroutines.RemoveAll (c => c.done);
			GUI.drawn = new List<Control> ();
			foreach (MonoBehaviour s in Scripts ())
				if (Runs (s) && s.started) {
					GUI.Reset ();
					Call (s, "OnGUI", null);
				}
			Drawn = GUI.drawn;
			click = null;
			foreach (var d in destroys.ToList ())
				if (d.Value <= Time.time) {
					destroys.Remove (d);
					DestroyNow (d.Key);
				}
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in scene.ToList ())
					if (!go.kept)
						DestroyNow (go);
				Application.loadedLevelName = level;
				Print ("Loaded level " + level);
				if (LevelLoaded != null)
					LevelLoaded (level);
			}
			Input.Clear ();
		}

		internal static List<MonoBehaviour> Scripts () {
			return scene.Where (g => g.isActive && !g.destroyed).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
		}
		static bool Runs (MonoBehaviour s) { return s.enabled && !s.destroyed && s.gameObject.isActive && !s.gameObject.destroyed; }

		static void DestroyNow (Object obj) {
			if (obj.destroyed)
				return;
			obj.destroyed = true;
			if (obj is GameObject go) {
				foreach (Component c in go.components)
					c.destroyed = true;
				scene.Remove (go);
			}
			else if (obj is Component comp)
				comp.gameObject.components.Remove (comp);
		}

		static MethodInfo Find (Type type, string name) {
			string key = type.FullName + "." + name;
			if (!methods.TryGetValue (key, out MethodInfo found)) {
				for (Type t = type; found == null && t != null && t != typeof (MonoBehaviour); t = t.BaseType)
					found = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length <= 1);
				methods [key] = found;
			}
			return found;
		}

		/// <summary>Calls a script's method by name, as a coroutine where it returns IEnumerator; false when it has none.</summary>
		internal static bool Call (MonoBehaviour script, string name, object value) {
			MethodInfo m = Find (script.GetType (), name);
			if (m == null)
				return false;
			try {
				object result = m.Invoke (script, m.GetParameters ().Length == 1 ? new [] { value } : null);
				if (result is IEnumerator routine)
					script.StartCoroutine (routine);
			}
			catch (TargetInvocationException e) {
				Report (script, name, e.InnerException);
			}
			catch (ArgumentException e) {
				Report (script, name, e);
			}
			return true;
		}

		static void Report (MonoBehaviour script, string name, Exception e) {
			Print (e.GetType ().Name + " in " + script.GetType ().Name + "." + name + ": " + e.Message);
		}

		/// <summary>Sends a message to every script of an active object, disabled ones too.</summary>
		internal static void Send (GameObject go, string name, object value, bool requireReceiver) {
			if (!Object.Alive (go) || !go.isActive)
				return;
			bool received = false;
			foreach (MonoBehaviour s in go.components.OfType<MonoBehaviour> ().ToList ())
				if (!s.destroyed)
					received |= Call (s, name, value);
			if (!received && requireReceiver)
				Print ("SendMessage " + name + " has no receiver!");
		}

		internal static void Step (Coroutine c) {
			try {
				if (!c.routine.MoveNext ()) {
					c.done = true;
					return;
				}
			}
			catch (Exception e) {
				c.done = true;
				Report (c.owner, "coroutine", e);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeTime = Time.time + (wait != null ? wait.seconds : 0);
			c.resumeFrame = Time.frameCount + 1;
		}
	}
}
