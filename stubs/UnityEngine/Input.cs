// Stand-in for the engine's input (UnityEngine): what the host gave for this one frame through
// Engine.PressKey, MouseButtonDown, SetAxis and Touch.
using System.Collections.Generic;

namespace UnityEngine {

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		internal static HashSet<string> keys = new HashSet<string> ();
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();
		internal static List<Touch> touchList = new List<Touch> ();
		internal static bool mouseDown;
		/// <summary>In pixels, from the bottom left of the screen.</summary>
		public static Vector3 mousePosition;

		internal static void Clear () {
			keys.Clear ();
			axes.Clear ();
			touchList.Clear ();
			mouseDown = false;
		}

		public static bool GetKeyDown (string name) { return keys.Contains (name); }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static float GetAxis (string axisName) { return axes.ContainsKey (axisName) ? axes [axisName] : 0; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch[] touches { get { return touchList.ToArray (); } }
		public static Touch GetTouch (int index) { return touchList [index]; }
	}
}
