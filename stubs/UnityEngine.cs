// A plain stand-in for the Unity engine, not Unity: only the members the scripts in src/ call,
// plus Engine, the host's side of the player loop that the example drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute { }

	public enum KeyCode { Escape }

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name = "New Game Object") { this.name = name; }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.behaviours.Add(component);
			component.Call("Awake");
			return component;
		}

		// Calls the method on every component that has it, as engine messages are sent.
		public void SendMessage(string methodName, object value)
		{
			foreach (var component in components)
				component.Call(methodName, value);
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public static void print(object message) { Debug.Log(message); }

		// Finds the coroutine by name and runs it at once to its first yield.
		public void StartCoroutine(string methodName)
		{
			var method = Find(methodName);
			if (method == null || method.ReturnType != typeof(IEnumerator)) {
				Debug.Log("Coroutine '" + methodName + "' couldn't be started!");
				return;
			}
			var routine = (IEnumerator)method.Invoke(this, null);
			if (routine.MoveNext())
				Engine.coroutines.Add(routine);
		}

		internal void Call(string methodName, params object[] args)
		{
			Find(methodName)?.Invoke(this, args);
		}

		MethodInfo Find(string methodName)
		{
			return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	// Each yield resumes on the next frame, whatever the seconds.
	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return ints.TryGetValue(key, out var value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static void Quit() { Engine.quit = true; }

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static void LoadLevel(int index) { Engine.pending = index; }

		public static void LoadLevelAsync(int index) { Engine.pending = index; }
	}

	// The host's side of the player loop.
	public static class Engine
	{
		// The build list of scene names, by build index.
		public static string[] scenes;
		// Builds the objects of the scene with this build index.
		public static Action<int> build;
		public static int scene;
		public static bool quit;
		internal static int pending = -1;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		// The key is down for the next frame.
		public static void Press(KeyCode key) { keys.Add(key); }

		// The old scene's objects and coroutines go and the host builds the new one.
		public static void Load(int index)
		{
			behaviours.Clear();
			coroutines.Clear();
			pending = -1;
			scene = index;
			build(index);
		}

		// Start once, then Update, on the behaviours of active objects; then each coroutine
		// running before the frame one step; a scene load asked for happens at the end.
		public static void Frame()
		{
			var running = coroutines.ToArray();
			foreach (var behaviour in behaviours.ToArray()) {
				if (!behaviour.gameObject.activeSelf)
					continue;
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call("Start");
				}
				behaviour.Call("Update");
			}
			foreach (var routine in running)
				if (!routine.MoveNext())
					coroutines.Remove(routine);
			keys.Clear();
			if (pending >= 0)
				Load(pending);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.pending = Array.IndexOf(Engine.scenes, sceneName); }
	}
}
