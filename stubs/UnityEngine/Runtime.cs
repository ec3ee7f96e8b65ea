// Stand-in for Unity 4's application services: Time, Input (fed by the driver), Screen, Application,
// PlayerPrefs (kept in a file), Debug, SystemInfo, Resources (text prefabs), the Android activity and WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Settings
	{
		// Settings are environment variables with defaults on this machine.
		public static string Get(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}
		public static string DataFolder
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".shaman"); }
		}
	}

	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		/// <summary>
		/// Always the raw deltaTime in this stub, while Unity returns a smoothed average of recent
		/// frame times.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float timeScale = 1f;
		internal static void Advance()
		{
			unscaledDeltaTime = Player.FrameTime;
			deltaTime = Player.FrameTime * timeScale;
			time += deltaTime;
			unscaledTime += unscaledDeltaTime;
		}
		internal static void Reset() { deltaTime = unscaledDeltaTime = time = unscaledTime = 0f; timeScale = 1f; }
	}

	public enum KeyCode { Escape = 27, A = 97, D = 100, W = 119, X = 120 }
	public enum TouchPhase { Began, Ended, Canceled }
	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		// A key press is down for one frame and up the next; a held key stays down for its frames.
		static readonly Dictionary<KeyCode, int> _heldUntil = new Dictionary<KeyCode, int>();
		static readonly HashSet<KeyCode> _down = new HashSet<KeyCode>(), _up = new HashSet<KeyCode>(), _wasHeld = new HashSet<KeyCode>();
		public static void Press(KeyCode key) { Hold(key, 1); }
		public static void Hold(KeyCode key, int frames) { _heldUntil[key] = Player.FrameCount + frames; }
		internal static void BeginFrame()
		{
			_down.Clear();
			_up.Clear();
			int frame = Player.FrameCount;
			foreach (KeyValuePair<KeyCode, int> k in new List<KeyValuePair<KeyCode, int>>(_heldUntil)) {
				bool held = frame <= k.Value;
				if (held && !_wasHeld.Contains(k.Key)) { _down.Add(k.Key); _wasHeld.Add(k.Key); }
				if (!held) { _up.Add(k.Key); _wasHeld.Remove(k.Key); _heldUntil.Remove(k.Key); }
			}
		}
		internal static void Reset() { _heldUntil.Clear(); _down.Clear(); _up.Clear(); _wasHeld.Clear(); }
		public static bool GetKey(KeyCode key) { return _wasHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return _down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return _up.Contains(key); }
		/// <summary>
		/// No touches are ever reported here, while Unity counts the fingers currently on the
		/// screen.
		/// </summary>
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException("index"); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 in this stub, while Unity reports the real display size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public enum RuntimePlatform { Android }
	public enum SystemLanguage { English, Korean, ChineseSimplified }

	public static class Application
	{
		// The stand-in device is the Android phone the game was made for.
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage
		{
			// Read from the GAME_LANGUAGE setting with English as fallback, while Unity reports
			// the operating system's language.
			get { SystemLanguage l; return Enum.TryParse(Settings.Get("GAME_LANGUAGE", "English"), out l) ? l : SystemLanguage.English; }
		}
		public static int targetFrameRate { get; set; }
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(string name) { Player.RequestScene(name); }
		public static void Quit()
		{
			// Only prints and sets a flag for the player loop, while Unity closes the application.
			Player.Print("Application.Quit()");
			Player.QuitRequested = true;
		}
		/// <summary>
		/// Only prints the address, while Unity opens it in the device's browser.
		/// </summary>
		public static void OpenURL(string url) { Player.Print("Application.OpenURL(\"" + url + "\")"); }
	}

	public static class SystemInfo
	{
		// Stable on a machine: from the machine id, else the host and user names.
		public static string deviceUniqueIdentifier
		{
			get
			{
				string id = Settings.Get("GAME_DEVICE_ID", null);
				if (id != null) return id;
				string seed = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName + Environment.UserName;
				byte[] hash = System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(seed));
				return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
			}
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> _values;
		static string FilePath { get { return Settings.Get("GAME_PREFS", Path.Combine(Settings.DataFolder, "PlayerPrefs.txt")); } }
		static Dictionary<string, string> Values
		{
			get
			{
				if (_values != null) return _values;
				_values = new Dictionary<string, string>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath)) {
						int eq = line.IndexOf('=');
						if (eq > 0) _values[Unescape(line.Substring(0, eq))] = Unescape(line.Substring(eq + 1));
					}
				return _values;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("=", "\\e"); }
		static string Unescape(string s) { return s.Replace("\\e", "=").Replace("\\n", "\n").Replace("\\\\", "\\"); }
		static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values) lines.Add(Escape(kv.Key) + "=" + Escape(kv.Value));
			File.WriteAllLines(FilePath, lines);
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return Values.TryGetValue(key, out v) ? v : defaultValue; }
		/// <summary>
		/// Writes the whole file on every change, while Unity keeps values in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }
		public static void DeleteKey(string key) { Values.Remove(key); Save(); }
		internal static void Reset() { _values = null; }
	}

	public static class Debug
	{
		public static void Log(object message) { Player.Print(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Player.Print("Warning: " + message); }
		public static void LogError(object message) { Player.Print("Error: " + message); }
		public static void LogException(Exception e) { Player.Print("Exception: " + e); }
		/// <summary>
		/// Empty in this stub, while Unity draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Resources
	{
		static readonly Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>();
		// The host's assets: the user's folder (setting GAME_ASSETS) first, then the shipped Resources.
		static IEnumerable<string> Folders
		{
			get
			{
				string user = Settings.Get("GAME_ASSETS", null);
				if (user != null) yield return user;
				yield return Path.Combine(AppContext.BaseDirectory, "Resources");
			}
		}
		// A folder's "_placeholder" file stands for every missing name in that folder (blank content).
		internal static string[] ReadLines(string path)
		{
			foreach (string folder in Folders) {
				string file = Path.Combine(folder, path);
				if (File.Exists(file)) return File.ReadAllLines(file);
			}
			string dir = Path.GetDirectoryName(path);
			if (!string.IsNullOrEmpty(dir) && Path.GetFileName(path) != "_placeholder") return ReadLines(Path.Combine(dir, "_placeholder"));
			return null;
		}
		public static Object Load(string path)
		{
			GameObject prefab;
			if (_prefabs.TryGetValue(path, out prefab)) return prefab;
			string[] lines = ReadLines(path);
			// A missing name can still yield a prefab here through its folder's placeholder, while
			// Unity returns null for any path it lacks.
			prefab = lines == null ? null : Player.BuildPrefab(lines, path);
			if (prefab != null) prefab.name = Path.GetFileName(path);
			_prefabs[path] = prefab;
			return prefab;
		}
		internal static void Reset() { _prefabs.Clear(); }
	}

	public class AndroidJavaObject
	{
		// Stand-in for the game's Android activity (its Java side is a device part).
		GameObject _asker;
		public AndroidJavaObject() { }
		public FieldType GetStatic<FieldType>(string fieldName)
		{
			AndroidJavaObject activity = new AndroidJavaObject();
			activity._asker = Player.Current != null ? Player.Current.gameObject : null;
			return (FieldType)(object)activity;
		}
		public void Call(string methodName, params object[] args)
		{
			if (methodName == "clientTime" && _asker != null) {
				// The activity answers through UnitySendMessage a frame later, with the app's CRC.
				GameObject asker = _asker;
				string crc = AppCrc(typeof(Player).Assembly.Location);
				AndroidReplies.Add(() => { if (asker != null) asker.SendMessage("getClientTimeCallBack", crc); });
			}
		}
		internal static readonly List<Action> AndroidReplies = new List<Action>();

		// The CRC-32 of the built game assembly, as the activity reports it.
		public static string AppCrc(string assemblyPath)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in File.ReadAllBytes(assemblyPath)) {
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
			}
			return (~crc).ToString();
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}

	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, string>> _fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { _fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		internal HttpContent Content { get { return new FormUrlEncodedContent(_fields); } }
	}

	public sealed class WWW : YieldInstruction
	{
		static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task _task;
		public string url { get; private set; }
		public string text { get; private set; }
		public byte[] bytes { get; private set; }
		public string error { get; private set; }
		public WWW(string url) : this(url, (HttpContent)null) { }
		public WWW(string url, WWWForm form) : this(url, form.Content) { }
		WWW(string url, HttpContent content)
		{
			this.url = url;
			_task = Send(url, content);
		}
		async Task Send(string address, HttpContent content)
		{
			try {
				HttpResponseMessage response = content == null ? await _client.GetAsync(address) : await _client.PostAsync(address, content);
				bytes = await response.Content.ReadAsByteArrayAsync();
				text = Encoding.UTF8.GetString(bytes);
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			} catch (Exception e) {
				error = e.GetBaseException().Message;
				text = "";
				bytes = new byte[0];
			}
		}
		// The player waits for a request within one frame, so game time does not run ahead of it.
		internal void Wait() { _task.Wait(); }
	}
}
