// Stand-in for the engine's scene objects (UnityEngine): Object, GameObject, Component, Transform,
// Behaviour and MonoBehaviour, with messages, Invoke and coroutines handed to the Engine loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal static bool Alive (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static implicit operator bool (Object o) { return Alive (o); }
		public static bool operator == (Object a, Object b) {
			if (!Alive (a) || !Alive (b))
				return !Alive (a) && !Alive (b);
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static void Destroy (Object obj) { Destroy (obj, 0); }
		public static void Destroy (Object obj, float t) {
			if (Alive (obj))
				Engine.destroys.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
		}
		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.kept = true;
		}
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.isActive = source.isActive;
			var map = new Dictionary<object, object> { { source, copy }, { source.transform, copy.transform } };
			foreach (Component c in source.components)
				if (!(c is Transform)) {
					// MemberwiseClone copies every field, private and non-serialized ones too, and
					// the copy shares any list or array with the original; Unity's Instantiate
					// copies only serialized fields and gives the copy its own lists.
					Component clone = (Component)c.MemberwiseClone ();
					clone.gameObject = copy;
					if (clone is MonoBehaviour script)
						script.started = false;
					copy.components.Add (clone);
					map [c] = clone;
				}
			// References inside the copied object point at the copy, as the engine remaps them.
			foreach (Component c in copy.components)
				for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
					foreach (var f in t.GetFields (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (c);
						if (v != null && map.ContainsKey (v))
							f.SetValue (c, map [v]);
					}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		internal bool isActive = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public bool activeSelf { get { return isActive; } }
		public bool active { get { return isActive; } set { SetActive (value); } }
		public void SetActive (bool value) { isActive = value; }

		public Transform transform { get { return GetComponent<Transform> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Light light { get { return GetComponent<Light> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public static GameObject FindWithTag (string tag) {
			// Any tag string is accepted here, and one that no object has gives null; Unity throws
			// for a tag that is not defined in its tag manager.
			return Engine.scene.FirstOrDefault (g => g.isActive && !g.destroyed && g.tag == tag);
		}

		public void SendMessage (string methodName) { Engine.Send (this, methodName, null, true); }
		public void SendMessage (string methodName, object value) { Engine.Send (this, methodName, value, true); }
		// The scenes here have no children, so a broadcast reaches the object alone.
		public void BroadcastMessage (string methodName, object parameter) { Engine.Send (this, methodName, parameter, true); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Light light { get { return gameObject.light; } }
		public Camera camera { get { return gameObject.camera; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public void SendMessage (string methodName) { gameObject.SendMessage (methodName); }
		public void SendMessage (string methodName, object value) { gameObject.SendMessage (methodName, value); }
		public void BroadcastMessage (string methodName, object parameter) { gameObject.BroadcastMessage (methodName, parameter); }
	}

	// There is no hierarchy, so local values are the world values.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation (target.position - position, Vector3.up);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add (new Engine.Pending { owner = this, method = methodName, time = Time.time + time });
		}
		public Coroutine StartCoroutine (IEnumerator routine) {
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.Step (c);
			if (!c.done)
				Engine.coroutines.Add (c);
			return c;
		}
	}

	public class YieldInstruction {
	}

	public class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// A routine that yields another Coroutine only waits one frame in this stub, since Engine.Step
	/// treats anything but WaitForSeconds that way; Unity waits until the yielded coroutine has
	/// finished.
	/// </summary>
	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeTime;
		internal int resumeFrame;
		internal bool done;
	}
}
