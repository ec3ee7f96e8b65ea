// Stand-in for Unity 4's physics, camera, rendering and audio components: box colliders with
// raycasts and trigger messages, an orthographic camera, renderers and audio sources that keep state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		internal bool _enabled = true;
		public bool enabled { get { return _enabled; } set { _enabled = value; } }
		public bool isTrigger;
		/// <summary>
		/// Every collider except BoxCollider reports an empty box at its position, so raycasts and
		/// triggers find it only at that point. Unity returns the world bounding box of the
		/// collider's shape.
		/// </summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		internal bool Live { get { return !_destroyed && _enabled && gameObject.activeInHierarchy; } }
		internal Rigidbody AttachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent) {
					Rigidbody r = t.gameObject.GetComponent<Rigidbody>();
					if (r != null) return r;
				}
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		// World-space box: rotation is not applied, the scale is.
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector3 world = Vector3.Scale(size, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
				return new Bounds(transform.TransformPoint(center), world);
			}
		}
	}

	/// <summary>
	/// It has no members, so nothing moves a body here. Unity's physics moves a Rigidbody by
	/// gravity, velocity and collisions.
	/// </summary>
	public class Rigidbody : Component
	{
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		static readonly List<Collider> _colliders = new List<Collider>();
		static readonly HashSet<KeyValuePair<Collider, Collider>> _touching = new HashSet<KeyValuePair<Collider, Collider>>();

		internal static void Register(Collider c) { _colliders.Add(c); }
		internal static void Reset() { _colliders.Clear(); _touching.Clear(); }

		static IEnumerable<Collider> Live()
		{
			_colliders.RemoveAll(c => c._destroyed);
			foreach (Collider c in _colliders.ToArray())
				if (c.Live) yield return c;
		}

		// Slab test; a ray that starts inside a box does not hit it.
		static bool Intersect(Bounds b, Vector3 origin, Vector3 dir, float maxDistance, out float distance)
		{
			distance = 0f;
			if (b.Contains(origin)) return false;
			float tmin = 0f, tmax = maxDistance;
			float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
			Vector3 bmin = b.min, bmax = b.max;
			float[] lo = { bmin.x, bmin.y, bmin.z }, hi = { bmax.x, bmax.y, bmax.z };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(d[i]) < 1e-8f) {
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
				tmin = Math.Max(tmin, t1);
				tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			distance = tmin;
			return true;
		}

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance)
		{
			Vector3 dir = direction.normalized;
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider c in Live()) {
				float d;
				if (Intersect(c.bounds, origin, dir, distance, out d))
					hits.Add(new RaycastHit { collider = c, distance = d, point = origin + dir * d });
			}
			return hits.ToArray();
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (RaycastHit h in RaycastAll(ray.origin, ray.direction, distance))
				if (!found || h.distance < hitInfo.distance) { hitInfo = h; found = true; }
			return found;
		}

		// OnTriggerEnter/Stay/Exit between overlapping boxes: one a trigger, one with a Rigidbody.
		internal static void SimulateTriggers()
		{
			List<Collider> live = new List<Collider>(Live());
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
			foreach (Collider a in live) {
				if (a.AttachedRigidbody == null) continue;
				Bounds ba = a.bounds;
				foreach (Collider b in live) {
					// Pairs with no trigger are skipped, so OnCollision messages are never sent,
					// unlike in Unity.
					if (a == b || (!a.isTrigger && !b.isTrigger)) continue;
					if (b.AttachedRigidbody != null && _colliders.IndexOf(b) < _colliders.IndexOf(a)) continue;
					if (a.AttachedRigidbody == b.AttachedRigidbody) continue;
					if (ba.Intersects(b.bounds)) now.Add(new KeyValuePair<Collider, Collider>(a, b));
				}
			}
			foreach (KeyValuePair<Collider, Collider> pair in now)
				Send(pair, _touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (KeyValuePair<Collider, Collider> pair in _touching)
				if (!now.Contains(pair) && pair.Key.Live && pair.Value.Live) Send(pair, "OnTriggerExit");
			_touching.Clear();
			foreach (KeyValuePair<Collider, Collider> pair in now) _touching.Add(pair);
		}

		static void Send(KeyValuePair<Collider, Collider> pair, string message)
		{
			SendTo(pair.Key, pair.Value, message);
			SendTo(pair.Value, pair.Key, message);
		}

		static void SendTo(Collider self, Collider other, string message)
		{
			if (!self.Live || !other.Live) return;
			foreach (Component c in self.gameObject._components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				// Disabled behaviours get no trigger message here, while Unity also sends trigger
				// messages to disabled MonoBehaviours.
				if (mb != null && !mb._destroyed && mb.enabled && Player.HasMethod(mb, message, 1)) Player.Invoke(mb, message, other, true);
			}
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}
	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Player.SceneObjects())
					if (go.tag == "MainCamera" && go.activeInHierarchy) {
						Camera c = go.GetComponent<Camera>();
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}
		// Orthographic projection: the camera's centre is the middle of the screen.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			// The camera's rotation is ignored here, whereas Unity projects through the camera's
			// full transform.
			float unit = Screen.height / (2f * orthographicSize);
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * unit + Screen.width / 2f, (p.y - c.y) * unit + Screen.height / 2f, p.z - c.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = Screen.height / (2f * orthographicSize);
			Vector3 c = transform.position;
			return new Vector3((p.x - Screen.width / 2f) / unit + c.x, (p.y - Screen.height / 2f) / unit + c.y, p.z + c.z);
		}
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)), Vector3.forward); }
	}

	public sealed class AudioClip : Object
	{
		// Blank placeholder sound: a name and a length.
		public float length = 1f;
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		float _startedAt = -1f;
		bool _paused;
		float _pausedAfter;
		public bool isPlaying
		{
			get
			{
				if (_startedAt < 0f || _paused || clip == null) return false;
				return loop || Time.unscaledTime - _startedAt < clip.length;
			}
		}
		public void Play() { _startedAt = Time.unscaledTime; _paused = false; }
		public void Stop() { _startedAt = -1f; _paused = false; }
		public void Pause()
		{
			if (!isPlaying) return;
			_paused = true;
			_pausedAfter = Time.unscaledTime - _startedAt;
		}
	}
}
