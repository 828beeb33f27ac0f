// Stand-in for the engine's components and services (UnityEngine): animation, sound, camera,
// lights, renderers, textures, bodies, the navigation agent, the application, time, screen,
// quality settings and PlayerPrefs. What plays is kept for the host to read, and printed.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// Plain fields and dictionaries hold each component's state, and the animation, sound, quality
	/// and application members report what they do through Engine.Print, with sound clips also
	/// added to Engine.Played.
	/// </summary>
	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public class AnimationState {
		public string name;
		public WrapMode wrapMode;
		public int layer;
	}

	public class AnimationClip : Object {
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;
		public WrapMode wrapMode;
		/// <summary>
		/// A name with no state gets a new one here, carrying the component's wrap mode, unlike
		/// Unity, which gives null for a clip the animation does not hold.
		/// </summary>
		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name))
					states [name] = new AnimationState { name = name, wrapMode = wrapMode };
				return states [name];
			}
		}
		/// <summary>
		/// Always returns true in this stub, unlike Unity, which returns false when the clip cannot
		/// be played.
		/// </summary>
		public bool Play (string animation) { return Begin (animation, "plays"); }
		public void CrossFade (string animation) { Begin (animation, "cross-fades to"); }
		public void Stop () { playing = null; }
		public bool IsPlaying (string name) { return playing == name; }
		// Calling it again for the clip that plays keeps it running, with no new line.
		bool Begin (string animation, string how) {
			if (playing != animation)
				Engine.Print (name + " " + how + " " + animation);
			playing = animation;
			return true;
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools [name] = value; }
		public bool GetBool (string name) { return bools.ContainsKey (name) && bools [name]; }
	}

	public class AudioClip : Object {
		public float length;
		public AudioClip (string name, float length) {
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public float minDistance = 1;
		/// <summary>
		/// Play sets this and nothing here clears it, unlike Unity, where it is read-only and turns
		/// false when the clip ends.
		/// </summary>
		public bool isPlaying;
		public void Play () {
			isPlaying = true;
			Engine.Played.Add (clip);
			Engine.Print ("Sound " + clip.name + " plays on " + name);
		}
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { PlayClipAtPoint (clip, position, 1); }
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) {
			Engine.Played.Add (clip);
			Engine.Print ("Sound " + clip.name + " plays at " + position + ", volume " + volume);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
		public static Camera main {
			get {
				GameObject go = GameObject.FindWithTag ("MainCamera");
				return go != null ? go.camera : null;
			}
		}
		/// <summary>A ray from the camera through a screen point (pixels, from the bottom left).</summary>
		public Ray ScreenPointToRay (Vector3 position) {
			float tan = (float)Math.Tan (fieldOfView * Mathf.Deg2Rad / 2);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3 ((2 * position.x / Screen.width - 1) * tan * aspect, (2 * position.y / Screen.height - 1) * tan, 1);
			return new Ray (transform.position, transform.rotation * local);
		}
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class Material : Object {
		public Color color = Color.white;
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2> ();
		public void SetTextureOffset (string propertyName, Vector2 offset) { offsets [propertyName] = offset; }
		public void SetTextureScale (string propertyName, Vector2 scale) { scales [propertyName] = scale; }
		public Vector2 GetTextureOffset (string propertyName) { return offsets.ContainsKey (propertyName) ? offsets [propertyName] : new Vector2 (0, 0); }
		public Vector2 GetTextureScale (string propertyName) { return scales.ContainsKey (propertyName) ? scales [propertyName] : new Vector2 (1, 1); }
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	/// <summary>A flat picture on screen; pixelInset is its rect in screen pixels, from the bottom left.</summary>
	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public bool HitTest (Vector3 screenPosition) { return pixelInset.Contains (screenPosition); }
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;
	}

	public class NavMeshAgent : Behaviour {
		public Vector3 destination;
		public float speed = 3.5f;
		// Straight toward the destination, speed metres a second.
		internal void Move () {
			Vector3 gap = destination - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = gap.magnitude <= step ? destination : transform.position + gap.normalized * step;
		}
	}

	/// <summary>What the player's character controller reports when it walks into a collider.</summary>
	public class ControllerColliderHit {
		public Collider collider { get; set; }
		public Vector3 moveDirection { get; set; }
	}

	public static class Application {
		public static string loadedLevelName = "";
		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel (string name) { Engine.pendingLevel = name; }
		/// <summary>
		/// Only prints in this stub, unlike Unity, which closes the player.
		/// </summary>
		public static void Quit () { Engine.Print ("Application.Quit"); }
		public static void OpenURL (string url) { Engine.Print ("Application.OpenURL " + url); }
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
		public static int frameCount;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
		public static bool showCursor;
	}

	public static class QualitySettings {
		static int level = 3;
		public static string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		public static int GetQualityLevel () { return level; }
		public static void SetQualityLevel (int index, bool applyExpensiveChanges) {
			level = index;
			Engine.Print ("Quality level " + names [index]);
		}
	}

	/// <summary>The player's preferences, kept in memory for the life of the process.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, string> strings = new Dictionary<string, string> ();
		public static void SetString (string key, string value) { strings [key] = value; }
		public static string GetString (string key, string defaultValue) { return strings.ContainsKey (key) ? strings [key] : defaultValue; }
		public static string GetString (string key) { return GetString (key, ""); }
		public static bool HasKey (string key) { return strings.ContainsKey (key); }
	}
}
