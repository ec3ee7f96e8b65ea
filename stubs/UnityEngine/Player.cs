// The headless player of the stand-in engine: the frame loop (Start, Update, coroutines, triggers,
// LateUpdate at 60 frames a second of game time), Unity's messages by name, activation, cloning,
// destruction, and the loading of the text scenes of Resources/Scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>
		/// Game time moves by this fixed step each frame, whereas Unity's frame time varies with
		/// real time.
		/// </summary>
		public const float FrameTime = 1f / 60f;

		static readonly List<GameObject> _objects = new List<GameObject>();
		static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> _coroutines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();
		static int _loading;
		static string _pendingScene;

		public static int FrameCount { get; private set; }
		public static string LoadedSceneName { get; private set; }
		public static bool QuitRequested { get; internal set; }
		// The behaviour whose code runs now (an Android reply goes back to the object that asked).
		internal static MonoBehaviour Current { get; private set; }
		public static TextWriter Out = Console.Out;

		public static void Print(string line) { Out.WriteLine(line); Out.Flush(); }

		#region Registry

		internal static void Register(GameObject go)
		{
			_objects.Add(go);
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject go in _objects.ToArray())
				if (!go._destroyed) yield return go;
		}

		public static IEnumerable<GameObject> RootObjects()
		{
			foreach (GameObject go in SceneObjects())
				if (go.transform.parent == null) yield return go;
		}

		internal static void ComponentAdded(Component c)
		{
			if (c is Collider) Physics.Register((Collider)c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || c.gameObject._isPrefab) return;
			_behaviours.Add(mb);
			if (_loading == 0 && c.gameObject.activeInHierarchy) Activate(mb);
		}

		static void Activate(MonoBehaviour mb)
		{
			if (!mb._awoken) {
				mb._awoken = true;
				Invoke(mb, "Awake", null, false);
			}
			if (mb._enabled && !mb._destroyed && mb.gameObject.activeInHierarchy) Invoke(mb, "OnEnable", null, false);
		}

		static void Deactivate(MonoBehaviour mb)
		{
			StopCoroutines(mb, null);
			if (mb._awoken && mb._enabled) Invoke(mb, "OnDisable", null, false);
		}

		static void Walk(Transform t, Action<GameObject> action)
		{
			action(t.gameObject);
			foreach (Transform child in t._children.ToArray()) Walk(child, action);
		}

		internal static void HierarchyActiveChanged(GameObject root, bool active)
		{
			if (_loading > 0 || root._isPrefab) return;
			Walk(root.transform, go => {
				if (go.activeInHierarchy != active) return;
				foreach (Component c in go._components.ToArray()) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb._destroyed) continue;
					if (active) Activate(mb); else Deactivate(mb);
				}
			});
		}

		internal static void EnabledChanged(Behaviour b, bool enabled)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || _loading > 0 || b.gameObject._isPrefab) return;
			if (enabled) Activate(mb);
			else if (mb._awoken) Invoke(mb, "OnDisable", null, false);
		}

		#endregion

		#region Messages

		static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			string key = type.FullName + ":" + name + ":" + argCount;
			MethodInfo found;
			if (_methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && (m.GetParameters().Length == argCount || (argCount == 1 && m.GetParameters().Length == 0))) {
						if (found == null || m.GetParameters().Length == argCount) found = m;
					}
			_methods[key] = found;
			return found;
		}

		// Calls a method by name as Unity does for its messages and SendMessage.
		internal static bool Invoke(MonoBehaviour mb, string name, object value, bool withArgument)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, withArgument || value != null ? 1 : 0);
			if (m == null) return false;
			MonoBehaviour previous = Current;
			Current = mb;
			try {
				m.Invoke(mb, m.GetParameters().Length == 1 ? new object[] { value } : null);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			} finally {
				Current = previous;
			}
			return true;
		}

		internal static bool HasMethod(MonoBehaviour mb, string name, int argCount) { return FindMethod(mb.GetType(), name, argCount) != null; }

		internal static IEnumerator CallForEnumerator(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, value != null ? 1 : 0);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) return null;
			return (IEnumerator)m.Invoke(mb, m.GetParameters().Length == 1 ? new object[] { value } : null);
		}

		// Sends a message to every active behaviour of the scene (OnApplicationPause, OnApplicationQuit).
		public static void Broadcast(string name, object value)
		{
			foreach (MonoBehaviour mb in _behaviours.ToArray())
				if (!mb._destroyed && mb._enabled && mb.gameObject.activeInHierarchy) Invoke(mb, name, value, value != null);
		}

		#endregion

		#region Coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if (!mb.gameObject.activeInHierarchy) {
				Debug.LogWarning("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { _owner = mb, _methodName = name };
			co._stack.Push(routine);
			_coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			co._startFrame = FrameCount;
			MonoBehaviour previous = Current;
			Current = co._owner;
			try {
				while (!co._done) {
					IEnumerator top = co._stack.Peek();
					bool moved;
					try {
						moved = top.MoveNext();
					} catch (Exception e) {
						Debug.LogException(e);
						co._done = true;
						break;
					}
					if (co._done) break;
					if (!moved) {
						co._stack.Pop();
						if (co._stack.Count == 0) co._done = true;
						continue;
					}
					object yielded = top.Current;
					if (yielded is IEnumerator) { co._stack.Push((IEnumerator)yielded); continue; }
					// Any other yielded value, such as null or a WaitForEndOfFrame, only waits
					// until the next TickCoroutines. Unity resumes WaitForEndOfFrame at the end of
					// the same frame.
					if (yielded is WaitForSeconds) co._waitLeft = ((WaitForSeconds)yielded)._seconds;
					else if (yielded is Coroutine || yielded is WWW) co._waitFor = yielded;
					break;
				}
			} finally {
				Current = previous;
			}
		}

		static void TickCoroutines()
		{
			foreach (Coroutine co in _coroutines.ToArray()) {
				if (co._done || co._startFrame == FrameCount) continue;
				if (co._owner._destroyed || !co._owner.gameObject.activeInHierarchy) { co._done = true; continue; }
				if (co._waitLeft > 0f) {
					co._waitLeft -= Time.deltaTime;
					if (co._waitLeft > 0f) continue;
				}
				if (co._waitFor is Coroutine && !((Coroutine)co._waitFor)._done) continue;
				if (co._waitFor is WWW) ((WWW)co._waitFor).Wait();
				co._waitFor = null;
				Step(co);
			}
			_coroutines.RemoveAll(c => c._done);
		}

		internal static void StopCoroutines(MonoBehaviour mb, string name)
		{
			foreach (Coroutine co in _coroutines)
				if (co._owner == (object)mb && (name == null || co._methodName == name)) co._done = true;
		}

		#endregion

		#region Frame loop

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count && !QuitRequested; i++) Frame();
		}

		public static void RunSeconds(float seconds) { RunFrames((int)Math.Round(seconds / FrameTime)); }

		public static void Frame()
		{
			FrameCount++;
			Time.Advance();
			Input.BeginFrame();
			Action[] replies = AndroidJavaObject.AndroidReplies.ToArray();
			AndroidJavaObject.AndroidReplies.Clear();
			foreach (Action reply in replies) reply();
			_behaviours.RemoveAll(b => b._destroyed);
			MonoBehaviour[] behaviours = _behaviours.ToArray();
			foreach (MonoBehaviour mb in behaviours)
				if (!mb._started && mb._awoken && Running(mb)) {
					mb._started = true;
					Invoke(mb, "Start", null, false);
				}
			// This loop never calls FixedUpdate and checks triggers once per frame. Unity calls
			// FixedUpdate and runs physics on its own fixed time step.
			Physics.SimulateTriggers();
			foreach (MonoBehaviour mb in behaviours)
				if (mb._started && Running(mb)) Invoke(mb, "Update", null, false);
			TickCoroutines();
			foreach (MonoBehaviour mb in behaviours)
				if (mb._started && Running(mb)) Invoke(mb, "LateUpdate", null, false);
			if (_pendingScene != null) {
				string scene = _pendingScene;
				_pendingScene = null;
				LoadScene(scene);
			}
		}

		static bool Running(MonoBehaviour mb) { return !mb._destroyed && mb._enabled && mb.gameObject.activeInHierarchy; }

		#endregion

		#region Unload and clone

		static void DestroyNow(GameObject go)
		{
			if (go.activeInHierarchy) HierarchyActiveChanged(go, false);
			go.transform.SetParentRaw(null);
			Walk(go.transform, g => {
				foreach (Component c in g._components) {
					if (c is MonoBehaviour && ((MonoBehaviour)c)._awoken) Invoke((MonoBehaviour)c, "OnDestroy", null, false);
					c._destroyed = true;
				}
				g._destroyed = true;
			});
			_objects.RemoveAll(o => o._destroyed);
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			return Clone(original, position, rotation, null, _loading > 0 && LoadingPrefab);
		}

		internal static bool LoadingPrefab;

		// Copies a hierarchy with its components; references inside it point into the copy.
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent, bool asPrefab)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root = CopyObject(src.transform, parent, map, pairs, asPrefab);
			root.name = src.name + "(Clone)";
			foreach (KeyValuePair<Component, Component> pair in pairs) CopyFields(pair.Key, pair.Value, map);
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			if (!asPrefab) {
				Walk(root.transform, g => Register(g));
				foreach (KeyValuePair<Component, Component> pair in pairs) {
					if (pair.Value is Collider) Physics.Register((Collider)pair.Value);
					if (pair.Value is MonoBehaviour) _behaviours.Add((MonoBehaviour)pair.Value);
				}
				if (_loading == 0) AwakeHierarchy(root);
			}
			return original is GameObject ? (Object)root : (Object)map[original];
		}

		static GameObject CopyObject(Transform src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs, bool asPrefab)
		{
			GameObject go = new GameObject(src.name, true);
			go._isPrefab = asPrefab;
			go.tag = src.gameObject.tag;
			go.layer = src.gameObject.layer;
			go._activeSelf = src.gameObject._activeSelf;
			map[src.gameObject] = go;
			map[src] = go.transform;
			go.transform.SetParentRaw(parent);
			go.transform.localPosition = src.localPosition;
			go.transform.localRotation = src.localRotation;
			go.transform.localScale = src.localScale;
			foreach (Component c in src.gameObject._components) {
				if (c is Transform || c._destroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				copy._gameObject = go;
				go._components.Add(copy);
				map[c] = copy;
				pairs.Add(new KeyValuePair<Component, Component>(c, copy));
			}
			foreach (Transform child in src._children) CopyObject(child, go.transform, map, pairs, asPrefab);
			return go;
		}

		static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			// Every instance field below the engine base types is copied, private ones included.
			// Unity's Instantiate copies serialized fields only.
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map, true));
				}
			if (src is Behaviour) ((Behaviour)dst)._enabled = ((Behaviour)src)._enabled;
		}

		static object CopyValue(object value, Dictionary<object, object> map, bool deep)
		{
			if (value == null || value is string || value.GetType().IsValueType) return value;
			object mapped;
			if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
			if (value is Array) {
				Array a = (Array)((Array)value).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map, deep), i);
				return a;
			}
			if (value is IList && value.GetType().IsGenericType) {
				IList list = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in (IList)value) list.Add(CopyValue(item, map, deep));
				return list;
			}
			if (deep && !(value is Delegate) && value.GetType().Namespace == null && !(value is IEnumerable)) {
				// A plain serialized object (e.g. an inspector-bound callback): copied, its references remapped.
				object copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
				foreach (FieldInfo f in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (!typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(copy, CopyValue(f.GetValue(value), map, false));
				return copy;
			}
			return value;
		}

		static void AwakeHierarchy(GameObject root)
		{
			Walk(root.transform, go => {
				if (!go.activeInHierarchy) return;
				foreach (Component c in go._components.ToArray())
					if (c is MonoBehaviour && !c._destroyed && go.activeInHierarchy) Activate((MonoBehaviour)c);
			});
		}

		#endregion

		#region Scenes

		internal static void RequestScene(string name)
		{
			Print("Application.LoadLevel(\"" + name + "\")");
			_pendingScene = name;
		}

		public static int SceneIndex(string name)
		{
			string[] names = Resources.ReadLines("Scenes/BuildSettings");
			return names == null ? -1 : Array.IndexOf(names, name);
		}

		public static bool LoadScene(string name)
		{
			int index = SceneIndex(name);
			string[] lines = Resources.ReadLines("Scenes/" + name);
			if (index < 0 || lines == null) {
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return false;
			}
			foreach (GameObject go in RootObjects())
				if (!go._dontDestroy) DestroyNow(go);
			_loading++;
			List<GameObject> created;
			try {
				created = SceneFile.Build(lines, "Scenes/" + name, false);
			} catch (FormatException e) {
				Debug.LogError("Level '" + name + "' couldn't be loaded: " + e.Message);
				return false;
			} finally {
				_loading--;
			}
			Application.loadedLevel = index;
			LoadedSceneName = name;
			Print("Scene loaded: " + name);
			// No OnLevelWasLoaded message is sent after the load. Unity 4 sends that message to
			// the behaviours of the scene once a level has loaded.
			foreach (GameObject go in created)
				if (go.transform.parent == null) AwakeHierarchy(go);
			return true;
		}

		// Builds a prefab template (not part of the scene) from its text file.
		internal static GameObject BuildPrefab(string[] lines, string path)
		{
			bool wasPrefab = LoadingPrefab;
			_loading++;
			LoadingPrefab = true;
			try {
				List<GameObject> created = SceneFile.Build(lines, path, true);
				return created.Count > 0 ? created[0] : null;
			} finally {
				_loading--;
				LoadingPrefab = wasPrefab;
			}
		}

		// Clears everything, as at the start of a new process.
		public static void Reset()
		{
			foreach (GameObject go in SceneObjects()) go._destroyed = true;
			_objects.Clear();
			_behaviours.Clear();
			_coroutines.Clear();
			_pendingScene = null;
			QuitRequested = false;
			FrameCount = 0;
			Physics.Reset();
			Resources.Reset();
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Reset();
		}

		#endregion
	}
}
