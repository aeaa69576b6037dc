// Stand-in for the Unity engine (UnityEngine): the frame loop that runs a scene (activation, Awake, OnEnable,
// Start, Update, coroutines, game time), the input that the host feeds it, and the engine's static services.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string name;
			public object waitingFor;
			public float resumeAt;
			public int frame;
			public bool done;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> coroutines = new List<Routine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		private static int frame;

		public const float FrameTime = 1f / 30f;

		public static readonly List<string> Log = new List<string>();
		public static Action<string> Output = Console.WriteLine;
		public static bool QuitRequested;

		public static bool MouseDown, MouseUp;
		public static Vector3 MousePosition;
		public static readonly List<Touch> Touches = new List<Touch>();
		public static readonly HashSet<KeyCode> KeysHeld = new HashSet<KeyCode>(), KeysUp = new HashSet<KeyCode>();
		public static Transform PointerTarget;

		public static void Record(string line)
		{
			Log.Add(line);
			Output(line);
		}

		/// <summary>
		/// Unlike Unity's GameObject.Find, an inactive object is returned when no active object has
		/// the name.
		/// </summary>
		public static GameObject Find(string name) =>
			objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? objects.FirstOrDefault(o => o.name == name);

		/// <summary>
		/// Time.time advances by a fixed 1/30 s per call whatever real time has passed, unlike
		/// Unity. Mouse and key flags are cleared at the end, so each lasts exactly one frame.
		/// </summary>
		public static void Frame()
		{
			frame++;
			Time.time += FrameTime;
			var active = ActiveBehaviours();
			foreach (var mb in active)
				if (!mb.started && IsRunning(mb))
				{
					mb.started = true;
					Call(mb, "Start");
				}
			foreach (var mb in active)
				if (mb.started && IsRunning(mb))
					Call(mb, "Update");
			foreach (var r in coroutines.ToArray())
				if (!r.done && r.frame < frame && !(r.waitingFor is WaitForEndOfFrame)
					&& (!(r.waitingFor is WaitForSeconds) || Time.time >= r.resumeAt))
					Step(r);
			foreach (var r in coroutines.ToArray())
				if (!r.done && r.waitingFor is WaitForEndOfFrame)
					Step(r);
			coroutines.RemoveAll(r => r.done);
			foreach (var o in destroyQueue.ToArray())
				Object.DestroyImmediate(o);
			destroyQueue.Clear();
			MouseDown = MouseUp = false;
			KeysHeld.Clear();
			KeysUp.Clear();
		}

		public static void Pause(bool paused)
		{
			foreach (var mb in ActiveBehaviours())
				if (IsRunning(mb))
					Call(mb, "OnApplicationPause", paused);
		}

		public static void Unload()
		{
			foreach (var o in objects.Where(o => o.transform.parent is null).ToArray())
				o.DestroyNow();
			PlayerPrefs.Save();
			objects.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			Log.Clear();
			Touches.Clear();
			PointerTarget = null;
			QuitRequested = false;
			Time.time = 0;
		}

		private static List<MonoBehaviour> ActiveBehaviours() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		private static bool IsRunning(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;

		internal static void Awaken(MonoBehaviour mb)
		{
			if (!mb.enabled)
				return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (IsRunning(mb))
				Call(mb, "OnEnable");
		}

		internal static void ActivationChanged(GameObject go, bool wasActive)
		{
			if (!wasActive && go.activeInHierarchy)
				Enable(go);
			else if (wasActive && !go.activeInHierarchy)
				Disable(go);
		}

		internal static void Enable(GameObject go)
		{
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour mb && go.activeInHierarchy && !mb.destroyed)
					Awaken(mb);
			foreach (var child in go.transform.children.ToArray())
				if (child.gameObject.activeInHierarchy)
					Enable(child.gameObject);
		}

		/// <summary>
		/// Unlike Unity, OnDisable is never called. Only the coroutines of this object and of its
		/// active children are stopped.
		/// </summary>
		internal static void Disable(GameObject go)
		{
			foreach (var r in coroutines)
				if (r.owner.gameObject == go)
					r.done = true;
			foreach (var child in go.transform.children)
				if (child.gameObject.activeSelf)
					Disable(child.gameObject);
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var m))
			{
				for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1)
						.OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
				methods[(type, name)] = m;
			}
			return m;
		}

		internal static bool Call(MonoBehaviour mb, string name, object value = null)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null)
				return false;
			try
			{
				var parameters = m.GetParameters();
				object[] args = parameters.Length == 0 ? null
					: new[] { value is IConvertible && !parameters[0].ParameterType.IsInstanceOfType(value)
						? Convert.ChangeType(value, parameters[0].ParameterType, CultureInfo.InvariantCulture) : value };
				m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Record("Exception in " + mb.GetType().Name + "." + name + ": " + e.InnerException);
			}
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var r = new Routine { owner = owner, body = body, name = name };
			coroutines.Add(r);
			Step(r);
			return new Coroutine();
		}

		private static void Step(Routine r)
		{
			try
			{
				if (r.owner.destroyed || !r.body.MoveNext())
				{
					r.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				r.done = true;
				Record("Exception in " + r.owner.GetType().Name + " coroutine: " + e);
				return;
			}
			r.waitingFor = r.body.Current;
			r.frame = frame;
			if (r.waitingFor is WaitForSeconds w)
				r.resumeAt = Time.time + w.seconds;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime => Host.FrameTime;
	}

	public enum KeyCode { Space, Escape, C, J }

	public struct Touch
	{
		public Vector2 position { get; set; }

		public Vector2 deltaPosition { get; set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition => Host.MousePosition;

		public static int touchCount => Host.Touches.Count;

		/// <summary>
		/// The button number is ignored: every button reads the same flag, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => Host.MouseDown;

		public static bool GetMouseButtonUp(int button) => Host.MouseUp;

		public static Touch GetTouch(int index) => Host.Touches[index];

		public static bool GetKey(KeyCode key) => Host.KeysHeld.Contains(key);

		public static bool GetKeyUp(KeyCode key) => Host.KeysUp.Contains(key);
	}

	public struct Ray
	{
		public Vector3 origin { get; }

		public Vector3 direction { get; }

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>
		/// The ray is ignored. The hit is Host.PointerTarget whenever that is set and active,
		/// unlike Unity, which tests the ray against colliders.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			Transform t = Host.PointerTarget;
			bool onTarget = t != null && t.gameObject.activeInHierarchy;
			hit = new RaycastHit { transform = onTarget ? t : null };
			return onTarget;
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 720;

		public static int height { get; private set; } = 1280;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application
	{
		public static string persistentDataPath { get; set; } = Path.GetFullPath("data");

		public static int targetFrameRate { get; set; }

		public static int loadedLevel => 0;

		/// <summary>
		/// Writes a blank image of the screen size times superSize, where Unity saves the rendered
		/// frame.
		/// </summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			var tex = new Texture2D(Screen.width * superSize, Screen.height * superSize);
			try
			{
				File.WriteAllBytes(persistentDataPath + filename, tex.EncodeToPNG());
			}
			catch (IOException e)
			{
				Debug.Log(e.Message);
			}
		}

		public static void OpenURL(string url) => Host.Record("OpenURL: " + url);

		public static void Quit()
		{
			Host.QuitRequested = true;
			Host.Record("Quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Record(message?.ToString());
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		private static string loadedFrom;

		private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

		private static Dictionary<string, string> Values
		{
			get
			{
				if (loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values.Clear();
					if (File.Exists(FilePath))
						foreach (var line in File.ReadAllLines(FilePath))
							values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static int GetInt(string key, int defaultValue = 0) => HasKey(key) ? int.Parse(Values[key]) : defaultValue;

		public static string GetString(string key, string defaultValue = "") => HasKey(key) ? Values[key] : defaultValue;

		public static void SetInt(string key, int value) => Values[key] = value.ToString();

		public static void SetString(string key, string value) => Values[key] = value;

		public static void Save()
		{
			if (loadedFrom == null)
				return;
			Directory.CreateDirectory(Path.GetDirectoryName(loadedFrom));
			File.WriteAllLines(loadedFrom, values.Select(v => v.Key + "=" + v.Value));
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }

		public override string ToString() => text;
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return file == null ? null : new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
		}

		public static void UnloadUnusedAssets()
		{
		}
	}
}
