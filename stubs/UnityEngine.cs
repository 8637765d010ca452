// A plain stand-in for the Unity engine: only the members that the game's scripts call, kept in memory,
// and SendMessage, through which the engine's part (the example, the tests) starts the scripts.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour {
		// Calls the named method of this script, private as Start and Update are.
		public void SendMessage(string methodName) {
			// A missing method throws here; Unity only logs an error.
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}
	}

	public class GameObject {
		public string name;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource {
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = clip != null;
		}
	}

	public static class AudioListener {
		public static float volume { get; set; } = 1;
	}

	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static bool HasKey(string key) {
			return saved.ContainsKey(key);
		}

		public static int GetInt(string key) {
			return saved.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			saved[key] = value;
		}

		public static void DeleteAll() {
			saved.Clear();
		}
	}

	public static class Application {
		/// <summary>
		/// This only logs the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) {
			Debug.Log("Application.OpenURL: " + url);
		}

		public static void Quit() {
			Debug.Log("Application.Quit");
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute {
		public readonly string header;

		public HeaderAttribute(string header) {
			this.header = header;
		}
	}
}

namespace UnityEngine.UI {
}

namespace UnityEngine.SceneManagement {
}
