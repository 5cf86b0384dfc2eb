// Stand-in for the Unity engine: what the scripts call and a host needs to drive them. State is static, as in Unity.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;

		public Animation animation {
			get { return gameObject.GetComponent<Animation>(); }
		}
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject {
		public string name;
		public bool activeSelf = true;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		/// <summary>
		/// A component without the method is skipped silently here. Unity, by default, logs an
		/// error when no component receives the message.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, null);
			}
		}
	}

	public class AnimationState {
		public float speed = 1f;
	}

	public class Animation : Component {
		public Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>
		/// Here an unknown name adds a new state with speed 1, where Unity gives null.
		/// </summary>
		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue)
		{
			return prefs.ContainsKey(key) && prefs[key] is int ? (int)prefs[key] : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key)
		{
			return prefs.ContainsKey(key) && prefs[key] is string ? (string)prefs[key] : "";
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static KeyCode releasedKey; // set by the host for the one frame the key is released

		public static bool GetKeyUp(KeyCode key)
		{
			return releasedKey == key;
		}
	}

	public static class Application {
		public static string loadedLevelName;
		public static string openedURL;
		public static bool hasQuit;

		/// <summary>
		/// Only records the name; Unity loads that scene.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		public static void Quit()
		{
			hasQuit = true;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Time {
		public static float timeScale = 1f;
	}
}
