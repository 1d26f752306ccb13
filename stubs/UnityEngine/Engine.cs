/*
 * Stand-in for the Unity engine: the host's side (Engine, not Unity's API) that builds scenes,
 * runs frames and feeds input, and the static services the scripts call: Time, Input,
 * PlayerPrefs, Application, Screen and Debug.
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
		/// <summary>What happened, in order; each line is also written to the console.</summary>
		public static List<string> Log = new List<string>();

		internal static List<GameObject> objects = new List<GameObject>();
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static bool holdAwake;
		static string pendingLevel;
		internal static double time;
		internal static float deltaTime;
		internal static float timeScale = 1;
		static int frame;
		static bool inFrame;

		class Timer { public MonoBehaviour owner; public string method; public double due; public float repeat; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public bool endOfFrame; public int resumeFrame; }
		static List<Timer> timers = new List<Timer>();
		static List<Routine> routines = new List<Routine>();

		static bool mouseWasHeld;
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static Vector3 mousePosition;
		static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysWereHeld = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		static List<UnityEngine.Touch> newTouches = new List<UnityEngine.Touch>();
		internal static UnityEngine.Touch[] touches = new UnityEngine.Touch[0];

		internal static void Write(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		internal static string SceneName(int buildIndex)
		{
			return buildIndex < scenes.Count ? scenes[buildIndex].Key : buildIndex.ToString();
		}

		internal static void RequestLoad(string name)
		{
			Write("LoadLevel " + name);
			pendingLevel = name;
		}

		/// <summary>Destroys every object, then builds the scene with Awake held back until it returns.</summary>
		public static void Load(string name, Action build)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null)
					DestroyObject(go);
			Application.loadedLevelName = name;
			holdAwake = true;
			try
			{
				if (build != null)
					build();
			}
			finally
			{
				holdAwake = false;
			}
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null)
					Wake(go);
		}

		/// <summary>One frame: Start, Update, coroutines, Invoke timers, OnGUI, end of frame, then a pending load.</summary>
		public static void Step(float seconds = 0.02f)
		{
			frame++;
			inFrame = true;
			deltaTime = seconds * timeScale;
			time += deltaTime;
			mouseDown = mouseHeld && !mouseWasHeld;
			mouseUp = !mouseHeld && mouseWasHeld;
			mouseWasHeld = mouseHeld;
			keysDown = new HashSet<KeyCode>(keysHeld.Except(keysWereHeld));
			keysUp = new HashSet<KeyCode>(keysWereHeld.Except(keysHeld));
			keysWereHeld = new HashSet<KeyCode>(keysHeld);
			touches = newTouches.ToArray();
			newTouches.Clear();

			// Only Awake, Start, Update, OnGUI and Invoke targets are ever called here; Unity's
			// FixedUpdate, LateUpdate, OnEnable, OnDisable and OnDestroy never run, and OnGUI runs
			// once per frame where Unity may call it several times.
			foreach (MonoBehaviour mb in Running(false))
				if (mb.enabled && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Call(mb, "Start", null);
				}
			foreach (MonoBehaviour mb in Running(true))
				if (mb.enabled && mb.gameObject.activeInHierarchy)
					Call(mb, "Update", null);
			ResumeRoutines(false);
			RunTimers();
			foreach (MonoBehaviour mb in Running(true))
				if (mb.enabled && mb.gameObject.activeInHierarchy)
					Call(mb, "OnGUI", null);
			ResumeRoutines(true);

			inFrame = false;
			mouseDown = mouseUp = false;
			keysDown.Clear();
			keysUp.Clear();
			touches = new UnityEngine.Touch[0];
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				// A name that was never added gives a null builder, so the old scene is destroyed
				// and nothing is built; Unity refuses to load a scene that is not in the build.
				KeyValuePair<string, Action> scene = scenes.FirstOrDefault(s => s.Key == level);
				Load(level, scene.Value);
			}
		}

		/// <summary>Frames of 0.02 s until the given seconds have passed.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
				Step();
		}

		public static void Mouse(Vector3 position, bool held)
		{
			mousePosition = position;
			mouseHeld = held;
		}

		public static void Key(KeyCode key, bool held)
		{
			if (held)
				keysHeld.Add(key);
			else
				keysHeld.Remove(key);
		}

		/// <summary>One touch in phase Began on the next frame.</summary>
		public static void Touch(Vector2 position)
		{
			newTouches.Add(new UnityEngine.Touch { position = position, phase = TouchPhase.Began });
		}

		/// <summary>Destroys every object; empties PlayerPrefs, the log, the scenes and the input; timeScale 1.</summary>
		public static void Reset()
		{
			Load("", null);
			Application.loadedLevelName = "";
			PlayerPrefs.DeleteAll();
			Log.Clear();
			scenes.Clear();
			timers.Clear();
			routines.Clear();
			pendingLevel = null;
			mouseHeld = mouseWasHeld = false;
			mousePosition = Vector3.zero;
			keysHeld.Clear();
			keysWereHeld.Clear();
			newTouches.Clear();
			timeScale = 1;
		}

		// ---- lifecycle ----

		static List<MonoBehaviour> Running(bool started)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb != null && mb.awoken && mb.enabled && mb.started == started)
							list.Add(mb);
					}
			return list;
		}

		/// <summary>Runs Awake on each script of the object and its children that is active and not yet awake.</summary>
		internal static void Wake(GameObject root)
		{
			if (holdAwake || !root.activeInHierarchy)
				return;
			foreach (Component c in root.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.awoken && !mb.destroyed && root.activeInHierarchy)
				{
					mb.awoken = true;
					Call(mb, "Awake", null);
				}
			}
			foreach (Transform child in root.transform.children.ToArray())
				Wake(child.gameObject);
		}

		/// <summary>Calls a method by name, private too; an exception is logged, as Unity does, and the frame goes on.</summary>
		internal static void Call(MonoBehaviour mb, string methodName, object argument)
		{
			for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
				if (method == null)
					continue;
				try
				{
					method.Invoke(mb, method.GetParameters().Length == 0 ? null : new object[] { argument });
				}
				catch (TargetInvocationException e)
				{
					Exception inner = e.InnerException;
					Write(inner.GetType().Name + ": " + inner.Message + " in " + mb.GetType().Name + "." + methodName);
				}
				return;
			}
		}

		internal static void DestroyObject(GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (Transform child in go.transform.children.ToArray())
				DestroyObject(child.gameObject);
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			objects.Remove(go);
			timers.RemoveAll(t => t.owner.destroyed);
			routines.RemoveAll(r => r.owner.destroyed);
		}

		/// <summary>Copies an object with its children and components; references inside the copy point into the copy.</summary>
		internal static GameObject CloneObject(GameObject original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields(pair.Key, pair.Value, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Wake(copy);
			return copy;
		}

		static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.layer = original.layer;
			if (!original.activeSelf)
				copy.SetActive(false);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.parentTransform = parent;
			if (parent != null)
				parent.children.Add(copy.transform);
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components)
			{
				if (c is Transform)
					continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in original.transform.children)
				CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour))
					continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, Remap(f.GetValue(from), map));
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if ((object)o != null && map.ContainsKey(o))
				return map[o];
			Array array = value as Array;
			if (array == null)
				return value;
			Array copy = (Array)array.Clone();
			for (int i = 0; i < copy.Length; i++)
				copy.SetValue(Remap(copy.GetValue(i), map), i);
			return copy;
		}

		// ---- Invoke and coroutines ----

		internal static void AddTimer(MonoBehaviour owner, string method, float delay, float repeat)
		{
			timers.Add(new Timer { owner = owner, method = method, due = time + delay, repeat = repeat });
		}

		static void RunTimers()
		{
			foreach (Timer timer in timers.OrderBy(t => t.due).ToArray())
			{
				while (timers.Contains(timer) && timer.due <= time + 1e-4)
				{
					if (timer.repeat > 0)
						timer.due += timer.repeat;
					else
						timers.Remove(timer);
					if (!timer.owner.destroyed)
						Call(timer.owner, timer.method, null);
				}
			}
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			Advance(routine);
			return new Coroutine();
		}

		static void Advance(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext())
				return;
			// Any yielded value other than WaitForEndOfFrame resumes on the next frame, so a wait
			// in seconds or a nested coroutine lasts one frame here, not its time or its end as in
			// Unity.
			routine.endOfFrame = routine.body.Current is WaitForEndOfFrame;
			routine.resumeFrame = routine.endOfFrame && inFrame ? frame : frame + 1;
			routines.Add(routine);
		}

		static void ResumeRoutines(bool endOfFrame)
		{
			foreach (Routine routine in routines.ToArray())
				if (routine.endOfFrame == endOfFrame && routine.resumeFrame <= frame && routines.Contains(routine))
					Advance(routine);
		}

		internal static void StopRoutinesOfInactive()
		{
			routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
		}
	}

	public static class Time
	{
		/// <summary>The frame's seconds times timeScale.</summary>
		public static float deltaTime { get { return Engine.deltaTime; } }
		public static float timeScale { get { return Engine.timeScale; } set { Engine.timeScale = value; } }
	}

	public enum KeyCode { C = 99, Escape = 27, G = 103, Z = 122 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mousePosition; } }
		/// <summary>
		/// A touch lives for one frame in phase Began; Unity goes on to report Moved, Stationary
		/// and Ended for the same finger.
		/// </summary>
		public static Touch[] touches { get { return Engine.touches; } }
		/// <summary>
		/// Only button 0 is simulated; Unity also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && Engine.mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Engine.keysUp.Contains(key); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values are held in memory only and are lost when the process ends, unlike Unity, which
		/// saves them to disk.
		/// </summary>
		static Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isEditor { get { return false; } }

		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "unity-stand-in-data")).FullName; }
		}

		/// <summary>The level is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		/// <summary>
		/// Loads exactly as LoadLevel does, at the end of the frame, and returns nothing; Unity
		/// loads in the background and returns an AsyncOperation.
		/// </summary>
		public static void LoadLevelAsync(string name) { Engine.RequestLoad(name); }
		public static void LoadLevelAsync(int index) { Engine.RequestLoad(Engine.SceneName(index)); }
		public static void OpenURL(string url) { Engine.Write("OpenURL " + url); }
		/// <summary>
		/// Only logs; Unity's Quit ends the player, while frames keep running here after it.
		/// </summary>
		public static void Quit() { Engine.Write("Quit"); }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed here; Unity reports the real window or display.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Write(message == null ? "Null" : message.ToString()); }
	}
}
