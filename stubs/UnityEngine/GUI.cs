// Stand-in for the engine's immediate-mode GUI (UnityEngine): one OnGUI pass a frame. Every control
// drawn is recorded in Engine.Drawn with its screen rect and text; a button or slider takes the
// host's click of that frame when the click falls in its rect, and the first one uses it up.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class GUIStyle {
	}

	public class GUISkin : Object {
	}

	public sealed class GUILayoutOption {
		internal float width = -1;
		internal float height = -1;
	}

	public static class GUI {
		public static Color color = Color.white;
		public static GUISkin skin;
		static Stack<Vector2> groups = new Stack<Vector2> ();
		static Vector2 origin;
		internal static List<Engine.Control> drawn = new List<Engine.Control> ();

		// The engine resets the GUI state before each script's OnGUI.
		internal static void Reset () {
			color = Color.white;
			skin = null;
			groups.Clear ();
			origin = new Vector2 (0, 0);
		}

		internal static Rect Record (string kind, Rect position, string text) {
			Rect r = new Rect (position.x + origin.x, position.y + origin.y, position.width, position.height);
			drawn.Add (new Engine.Control { kind = kind, rect = r, text = text, color = color });
			return r;
		}

		static bool Take (Rect r) {
			if (Engine.click == null || !r.Contains (Engine.click.Value))
				return false;
			Engine.click = null;
			return true;
		}

		public static bool Button (Rect position, string text, GUIStyle style) { return Take (Record ("Button", position, text)); }
		public static void Label (Rect position, string text, GUIStyle style) { Record ("Label", position, text); }
		public static void Box (Rect position, string text, GUIStyle style) { Record ("Box", position, text); }
		public static void DrawTexture (Rect position, Texture image) { Record ("Texture", position, null); }

		/// <summary>A click in the slider sets the value from its x.</summary>
		public static float HorizontalSlider (Rect position, float value, float leftValue, float rightValue) {
			Rect r = Record ("Slider", position, null);
			float x = Engine.click.HasValue ? Engine.click.Value.x : 0;
			if (Take (r))
				value = leftValue + (x - r.x) / r.width * (rightValue - leftValue);
			return value;
		}

		/// <summary>Later rects are relative to the group, which clips them to its size.</summary>
		public static void BeginGroup (Rect position) {
			Rect r = Record ("Group", position, null);
			groups.Push (origin);
			origin = new Vector2 (r.x, r.y);
		}
		public static void EndGroup () { origin = groups.Pop (); }
	}

	/// <summary>Areas whose buttons are laid one under another, each as high and wide as its options say.</summary>
	public static class GUILayout {
		static Rect area;
		static float used;

		public static void BeginArea (Rect screenRect) {
			area = screenRect;
			used = 0;
		}
		public static void EndArea () {
		}
		public static void BeginVertical () {
		}
		public static void EndVertical () {
		}
		public static bool Button (string text, GUIStyle style, params GUILayoutOption[] options) {
			float height = options.Select (o => o.height).FirstOrDefault (h => h >= 0, 20);
			float width = options.Select (o => o.width).FirstOrDefault (w => w >= 0, area.width);
			Rect r = new Rect (area.x, area.y + used, width, height);
			used += height;
			return GUI.Button (r, text, style);
		}
		public static GUILayoutOption Height (float height) { return new GUILayoutOption { height = height }; }
		public static GUILayoutOption Width (float width) { return new GUILayoutOption { width = width }; }
	}
}
