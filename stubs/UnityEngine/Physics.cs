// Stand-in for the engine's physics (UnityEngine): box colliders around their object's position,
// trigger messages each frame, and rays that find the nearest collider they cross.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	/// <summary>A box of the given size centred on its object's position.</summary>
	public class Collider : Component {
		/// <summary>
		/// Every collider in this stub is an axis-aligned box that ignores rotation and is sized by
		/// this field, whereas in Unity a plain Collider has no size, which belongs to BoxCollider
		/// and turns with its object.
		/// </summary>
		public Vector3 size = Vector3.one;
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody> (); } }

		internal bool Overlaps (Collider other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs (a.x - b.x) * 2 < size.x + other.size.x
				&& Math.Abs (a.y - b.y) * 2 < size.y + other.size.y
				&& Math.Abs (a.z - b.z) * 2 < size.z + other.size.z;
		}

		// Where a ray from outside first enters the box; a ray that starts inside does not hit it.
		internal float Enter (Ray ray) {
			Vector3 c = transform.position;
			float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] h = { size.x / 2, size.y / 2, size.z / 2 };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (d [i]) < 1e-8f) {
					if (Math.Abs (o [i]) > h [i])
						return -1;
					continue;
				}
				float t1 = (-h [i] - o [i]) / d [i], t2 = (h [i] - o [i]) / d [i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			return near >= 0 && near <= far ? near : -1;
		}
	}

	public struct RaycastHit {
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics {
		public const int DefaultRaycastLayers = ~(1 << 2);
		internal static HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>> ();

		static List<Collider> Colliders () {
			return Engine.scene.Where (g => g.isActive && !g.destroyed).SelectMany (g => g.components.OfType<Collider> ()).ToList ();
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			return Raycast (ray.origin, ray.direction, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			Ray ray = new Ray (origin, direction);
			hitInfo = new RaycastHit ();
			float best = float.PositiveInfinity;
			foreach (Collider c in Colliders ()) {
				float t = c.Enter (ray);
				if (t >= 0 && t <= maxDistance && t < best && (layerMask & (1 << c.gameObject.layer)) != 0) {
					best = t;
					hitInfo = new RaycastHit { collider = c, point = ray.origin + ray.direction * t, distance = t };
				}
			}
			return hitInfo.collider != null;
		}

		/// <summary>Sends OnTriggerEnter, OnTriggerStay and OnTriggerExit to both objects of each pair where one is a trigger.</summary>
		internal static void Simulate () {
			List<Collider> all = Colliders ();
			var now = new HashSet<Tuple<Collider, Collider>> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if ((all [i].isTrigger || all [j].isTrigger) && all [i].gameObject != all [j].gameObject && all [i].Overlaps (all [j]))
						now.Add (Tuple.Create (all [i], all [j]));
			foreach (var pair in contacts.Where (p => !now.Contains (p)).ToList ())
				Tell (pair, "OnTriggerExit");
			foreach (var pair in now)
				Tell (pair, contacts.Contains (pair) ? "OnTriggerStay" : "OnTriggerEnter");
			contacts = now;
		}

		static void Tell (Tuple<Collider, Collider> pair, string message) {
			if (pair.Item1 && pair.Item2) {
				Engine.Send (pair.Item1.gameObject, message, pair.Item2, false);
				Engine.Send (pair.Item2.gameObject, message, pair.Item1, false);
			}
		}
	}
}
