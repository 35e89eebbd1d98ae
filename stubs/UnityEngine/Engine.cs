// Stand-in for the Unity engine: the frame loop, scene loading, time, input, screen, saved preferences and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The part of Unity's player that the host drives: scenes by name and one frame a Step.</summary>
	public static class Engine
	{
		internal class Invocation { public MonoBehaviour target; public string method; public float due, repeat; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pendingScene;

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		internal static bool HasScene(string name) { return scenes.ContainsKey(name); }

		/// <summary>Forgets every object and the clock; the registered scenes stay.</summary>
		public static void Reset()
		{
			objects.Clear(); destroyQueue.Clear(); invokes.Clear(); coroutines.Clear(); touching.Clear();
			pendingScene = null;
			Application.loadedLevelName = null;
			Time.time = 0;
			Time.timeScale = 1;
		}

		static IEnumerable<Behaviour> Live()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Behaviour>().Where(b => b.enabled && b.awoken).ToList();
		}

		/// <summary>One frame of seconds in unscaled time.</summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach(Behaviour b in Live().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach(Behaviour b in Live())
				Call(b, "Update");
			Triggers();
			foreach(Invocation i in invokes.ToList())
			{
				if(!i.target)
					invokes.Remove(i);
				else if(i.due <= Time.time + 1e-4f)
				{
					if(i.repeat > 0)
						i.due += i.repeat;
					else
						invokes.Remove(i);
					Call(i.target, i.method);
				}
			}
			foreach(Coroutine co in coroutines.ToList())
			{
				if(!co.owner || !co.owner.gameObject.activeInHierarchy)
					coroutines.Remove(co);
				else if(co.resumeAt <= Time.time + 1e-4f && (co.www == null || co.www.isDone))
					Advance(co);
			}
			foreach(Behaviour b in Live())
				Call(b, "OnGUI");
			foreach(Object o in destroyQueue.ToList())
				Kill(o);
			destroyQueue.Clear();
			if(pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				foreach(GameObject g in objects.ToList())
					Kill(g);
				invokes.Clear(); coroutines.Clear(); touching.Clear();
				Application.loadedLevelName = name;
				scenes[name]();
			}
		}

		static void Triggers()
		{
			List<Collider> all = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider>().Where(c => c.enabled).ToList();
			foreach(Collider trigger in all.Where(c => c.isTrigger))
				foreach(Collider other in all.Where(c => c.gameObject != trigger.gameObject))
				{
					Tuple<Collider, Collider> pair = Tuple.Create(trigger, other);
					if(!trigger.Overlaps(other))
						touching.Remove(pair);
					else if(touching.Add(pair) && trigger.enabled)
						trigger.gameObject.SendMessage("OnTriggerEnter", other);
				}
		}

		static void Kill(Object o)
		{
			if(o.destroyed)
				return;
			GameObject g = o as GameObject;
			if(g != null)
			{
				foreach(Transform child in g.transform.children.ToList())
					Kill(child.gameObject);
				bool active = g.activeInHierarchy;
				foreach(Component c in g.components.ToList())
					Retire(c, active);
				g.destroyed = true;
				objects.Remove(g);
				if(g.transform.parent != null)
					g.transform.parent.children.Remove(g.transform);
			}
			else
			{
				Component c = (Component)o;
				Retire(c, c.gameObject.activeInHierarchy);
				c.gameObject.components.Remove(c);
			}
		}

		/// <summary>OnDisable (when it was live) and OnDestroy for a behaviour that woke; then it counts as destroyed.</summary>
		static void Retire(Component c, bool active)
		{
			Behaviour b = c as Behaviour;
			if(b != null && b.awoken)
			{
				if(active && b.enabled)
					Call(b, "OnDisable");
				Call(b, "OnDestroy");
			}
			c.destroyed = true;
		}

		internal static void Wake(Component c)
		{
			Behaviour b = c as Behaviour;
			if(b == null)
				return;
			if(!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if(b.enabled)
				Call(b, "OnEnable");
		}

		internal static void Advance(Coroutine co)
		{
			co.www = null;
			bool more;
			try { more = co.routine.MoveNext(); }
			catch(Exception e) { Debug.Log("Exception: " + e); more = false; }
			if(!more)
			{
				coroutines.Remove(co);
				return;
			}
			object current = co.routine.Current;
			// Anything other than WaitForSeconds or WWW, including a nested IEnumerator or
			// Coroutine, resumes on the next frame, whereas Unity waits for a nested routine to
			// finish.
			co.resumeAt = current is WaitForSeconds ? Time.time + ((WaitForSeconds)current).seconds : Time.time;
			co.www = current as WWW;
		}

		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

		/// <summary>Calls a method of the component by name, public or not, as Unity's messages do.</summary>
		internal static object Call(Component target, string name, object value = null)
		{
			Tuple<Type, string> key = Tuple.Create(target.GetType(), name);
			MethodInfo m;
			if(!methods.TryGetValue(key, out m))
			{
				for(Type t = key.Item1; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[key] = m;
			}
			if(m == null)
				return null;
			try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch(TargetInvocationException e)
			{
				Debug.Log("Exception in " + target.GetType().Name + "." + name + ": " + e.InnerException);
				return null;
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
		/// <summary>
		/// The new size applies immediately, whereas Unity switches resolution at the end of the
		/// frame.
		/// </summary>
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			if(Engine.HasScene(name))
				Engine.pendingScene = name;
			else
				Debug.Log("Level '" + name + "' couldn't be loaded: it is not in the build");
		}

		public static float GetStreamProgressForLevel(string name) { return Engine.HasScene(name) ? 1 : 0; }

		/// <summary>No browser here: the address is printed.</summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>Set by the host for each frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld, mouseDown;
		public static float mouseX;
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		/// <summary>
		/// Only "Mouse X" gives a value here; Unity's other axes, such as Horizontal, always read
		/// 0.
		/// </summary>
		public static float GetAxis(string axis) { return axis == "Mouse X" ? mouseX : 0; }

		public static void Clear()
		{
			mouseHeld = mouseDown = false;
			mouseX = 0;
			touches = new Touch[0];
		}
	}

	/// <summary>Kept in a plain key=value file that the host names, or in memory when it names none.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string file;

		public static void UseFile(string path)
		{
			file = path;
			values.Clear();
			if(path != null && File.Exists(path))
				foreach(string line in File.ReadAllLines(path).Where(l => l.Contains("=")))
					values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
		public static string GetString(string key) { string v; return values.TryGetValue(key, out v) ? v : string.Empty; }
		/// <summary>
		/// Every value is stored as text, so GetInt parses a value set by SetString, and GetString
		/// returns the digits of one set by SetInt. Unity keeps the types apart and returns the
		/// default for a mismatch.
		/// </summary>
		public static int GetInt(string key) { int v; return int.TryParse(GetString(key), out v) ? v : 0; }
		public static void DeleteAll() { values.Clear(); }

		public static void Save()
		{
			if(file != null)
				File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
