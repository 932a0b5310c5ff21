/*
 * Stand-in for Unity's engine (UnityEngine.dll): the player loop, scenes, time, input, player
 * prefs, logging and resources. Not Unity's code. Engine is the host side that Play and the tests
 * drive: it registers the scenes and runs one frame per call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal sealed class Pending
		{
			internal readonly MonoBehaviour owner;
			internal readonly string method;
			internal readonly double due;
			internal Pending(MonoBehaviour owner, string method, double due) { this.owner = owner; this.method = method; this.due = due; }
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<string> draws = new List<string>();
		static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static double clock;
		internal static int frameCount, loadedLevel = -1;
		internal static string loadedLevelName;
		internal static int? pendingLevel;
		internal static AsyncOperation pendingAsync;
		internal static bool quitting;
		static bool building;
		static Collider mouseTarget;

		// The host side.
		public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }
		public static IList<Component> ComponentsOf(GameObject go) { return go.components.AsReadOnly(); }
		public static IList<Transform> ChildrenOf(Transform t) { return t.children.AsReadOnly(); }
		public static IList<string> GuiDraws { get { return draws.AsReadOnly(); } }
		public static IDictionary<string, int> Prefs { get { return PlayerPrefs.Values; } }
		public static bool Quitting { get { return quitting; } }

		public static void RegisterScene(int index, string name, Action build) { scenes[index] = new KeyValuePair<string, Action>(name, build); }

		public static void LoadLevelNow(int index) { Load(index); }

		public static void SetKey(string name, bool down)
		{
			if (down) Input.keys.Add(name.ToLowerInvariant());
			else Input.keys.Remove(name.ToLowerInvariant());
		}

		/// <summary>
		/// Moves the mouse and presses or releases button 0; the next frame sees the change.
		/// </summary>
		public static void SetMouse(float x, float y, bool down)
		{
			Input.mouse = new Vector3(x, y, 0);
			Input.down |= down && !Input.held;
			Input.up |= !down && Input.held;
			Input.held = down;
		}

		/// <summary>
		/// One frame of the player loop.
		/// </summary>
		public static void Frame()
		{
			// Each frame lasts a fixed 1/60 s times timeScale, so 60 frames make one game second
			// at scale 1. deltaTime and time follow frame counts here, unlike Unity, where they
			// follow real elapsed time.
			float dt = Time.timeScale / 60f;
			Time.deltaTime = dt;
			clock += dt;
			frameCount++;
			foreach (MonoBehaviour b in Live())
			{
				if (b.started || !Runs(b)) continue;
				b.started = true;
				object result;
				if (Call(b, "Start", null, out result) && result is IEnumerator) b.StartCoroutine((IEnumerator)result);
			}
			if (dt > 0)
			{
				// FixedUpdate and the physics step run once a frame, and only while timeScale is
				// above zero. Unity instead runs them at a fixed timestep, zero or more times a
				// frame.
				Each("FixedUpdate");
				Physics.Step(dt);
			}
			Mouse();
			Each("Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.owner.destroyed) coroutines.Remove(c);
				else if (c.frame < frameCount && clock >= c.wake && c.owner.gameObject.activeInHierarchy) Resume(c);
				if (c.done) coroutines.Remove(c);
			}
			foreach (Pending p in invokes.OrderBy(p => p.due).ToArray())
			{
				if (p.owner.destroyed) invokes.Remove(p);
				else if (p.due <= clock && Runs(p.owner) && invokes.Remove(p)) Call(p.owner, p.method, null);
			}
			draws.Clear();
			// OnGUI runs once a frame, unlike Unity, which calls it once per GUI event, often
			// several times a frame.
			Each("OnGUI");
			Input.down = Input.up = false;
			Destroys();
			if (pendingAsync != null && pendingLevel == null && ++pendingAsync.frames < 4)
				pendingAsync.progress = 0.3f * pendingAsync.frames;
			else if (pendingAsync != null || pendingLevel != null)
				Load(pendingLevel ?? pendingAsync.level);
		}

		static void Load(int index)
		{
			AsyncOperation op = pendingLevel == null ? pendingAsync : null;
			pendingLevel = null;
			pendingAsync = null;
			KeyValuePair<string, Action> scene;
			if (!scenes.TryGetValue(index, out scene))
			{
				Debug.Log("Level " + index + " couldn't be loaded");
				return;
			}
			foreach (GameObject go in objects.ToArray()) if (!go.transform.parentTransform && !go.kept && !go.destroyed) Kill(go);
			loadedLevel = index;
			loadedLevelName = scene.Key;
			int first = objects.Count;
			building = true;
			try { scene.Value(); }
			finally { building = false; }
			foreach (GameObject go in objects.Skip(first).ToArray()) if (!go.transform.parentTransform) Wake(go);
			if (op != null)
			{
				op.progress = 1;
				op.isDone = true;
			}
			Destroys();
		}

		static void Destroys()
		{
			foreach (Object o in destroyQueue.ToArray())
			{
				Component c = o as Component;
				if (o is GameObject) Kill((GameObject)o);
				else if (!ReferenceEquals(c, null)) c.gameObject.components.Remove(c);
				o.destroyed = true;
			}
			destroyQueue.Clear();
		}

		static void Kill(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
			if (go.transform.parentTransform) go.transform.parentTransform.children.Remove(go.transform);
		}

		/// <summary>
		/// Awake and OnEnable for an object that has become active, and its active children; for a
		/// scene being built, once the whole scene is built.
		/// </summary>
		internal static void Wake(GameObject go)
		{
			if (building || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) Wake(c);
			foreach (Transform child in go.transform.children.ToArray()) Wake(child.gameObject);
		}

		internal static void Wake(Component c)
		{
			Behaviour b = c as Behaviour;
			if (building || ReferenceEquals(b, null)) return;
			if (!b.awake)
			{
				b.awake = true;
				Call(b, "Awake", null);
			}
			if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
		}

		static bool Runs(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components) if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) live.Add((MonoBehaviour)c);
			return live;
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour b in Live()) if (Runs(b)) Call(b, method, null);
		}

		/// <summary>
		/// OnMouseDown to the collider under the mouse as button 0 goes down, OnMouseUp to that same
		/// collider as it comes up.
		/// </summary>
		static void Mouse()
		{
			RaycastHit hit;
			if (Input.down && Camera.main && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mouse), out hit, float.PositiveInfinity))
			{
				mouseTarget = hit.collider;
				mouseTarget.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			}
			if (Input.up && mouseTarget) mouseTarget.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
			if (Input.up) mouseTarget = null;
		}

		internal static void Resume(Coroutine c)
		{
			try { c.done = !c.routine.MoveNext(); }
			catch (Exception e)
			{
				Report(e);
				c.done = true;
			}
			if (c.done) return;
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			// Only WaitForSeconds delays a coroutine here; any other yielded value, such as
			// another coroutine, resumes it on the next frame. Unity would wait for that coroutine
			// to finish.
			c.wake = clock + (wait != null ? wait.seconds : 0);
			c.frame = frameCount;
		}

		internal static bool Call(Component target, string method, object arg)
		{
			object result;
			return Call(target, method, arg, out result);
		}

		/// <summary>
		/// Calls a method, public or private, by name; with the argument where it takes one. An
		/// exception is logged and the game goes on, as in Unity.
		/// </summary>
		internal static bool Call(Component target, string method, object arg, out object result)
		{
			result = null;
			MethodInfo m = Method(target.GetType(), method);
			if (m == null) return false;
			ParameterInfo[] parameters = m.GetParameters();
			object[] args = null;
			if (parameters.Length == 1)
			{
				Type type = parameters[0].ParameterType;
				args = new object[] { arg == null || type.IsInstanceOfType(arg) ? arg : Convert.ChangeType(arg, type) };
				if (args[0] == null && type.IsValueType) args[0] = Activator.CreateInstance(type);
			}
			try { result = m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
			return true;
		}

		static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null; t = t.BaseType)
				foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (candidate.Name == name && candidate.GetParameters().Length <= 1) m = candidate;
			return methods[key] = m;
		}

		static void Report(Exception e)
		{
			string trace = e.StackTrace ?? "";
			Debug.Log(e.GetType().Name + ": " + e.Message + " " + trace.Split('\n')[0].Trim());
		}

		internal static int SceneIndex(string name)
		{
			foreach (KeyValuePair<int, KeyValuePair<string, Action>> scene in scenes) if (scene.Value.Key == name) return scene.Key;
			return -1;
		}
	}

	public static class Time
	{
		static float scale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.clock; } }
		public static float timeScale { get { return scale; } set { scale = value; } }
	}

	public static class Application
	{
		public static bool runInBackground;
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		public static string loadedLevelName { get { return Engine.loadedLevelName; } }

		/// <summary>
		/// Loads the scene at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void LoadLevel(string name) { LoadLevel(Engine.SceneIndex(name)); }

		public static AsyncOperation LoadLevelAsync(int index) { return Engine.pendingAsync = new AsyncOperation(index); }

		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.quitting = true;
		}
	}

	/// <summary>
	/// A scene load whose progress rises over three frames before it loads at the end of the fourth.
	/// </summary>
	public class AsyncOperation
	{
		internal readonly int level;
		internal int frames;
		internal AsyncOperation(int level) { this.level = level; }
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal double wake;
		internal int frame;
		internal bool done;
		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }
	}

	/// <summary>
	/// Kept in memory, read from PlayerPrefs.txt in the working folder at first use and written
	/// there by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static SortedDictionary<string, int> values;

		internal static SortedDictionary<string, int> Values
		{
			get
			{
				if (values != null) return values;
				values = new SortedDictionary<string, int>(StringComparer.Ordinal);
				if (File.Exists(FileName))
					foreach (string line in File.ReadAllLines(FileName))
					{
						int eq = line.LastIndexOf('=');
						if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
					}
				return values;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return Values.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void Save() { File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value)); }
	}

	public enum KeyCode { S = 115, W = 119 }

	public static class Input
	{
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static bool held, down, up;
		internal static Vector3 mouse;

		public static bool GetKey(KeyCode key) { return GetKey(key.ToString().ToLowerInvariant()); }
		public static bool GetKey(string name) { return keys.Contains(name); }
		/// <summary>
		/// Only button 0 is tracked, and other buttons always give false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static Vector3 mousePosition { get { return mouse; } }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size in writable fields, unlike Unity, where width and height are read-only and
		/// follow the real screen.
		/// </summary>
		public static int width = 640, height = 1136;
	}

	public static class Debug
	{
		/// <summary>
		/// A line on standard output; worker threads call it too.
		/// </summary>
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Resources
	{
		/// <summary>
		/// The AudioClip for Resources/path.wav beside the game, or null where there is none.
		/// </summary>
		public static Object Load(string path)
		{
			// Only .wav files in a Resources folder beside the program are found, and each gives
			// an empty AudioClip. Unity loads any asset built from the game's Resources folders.
			string file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"), path + ".wav");
			if (!File.Exists(file)) return null;
			AudioClip clip = new AudioClip();
			clip.name = Path.GetFileNameWithoutExtension(file);
			return clip;
		}
	}
}
