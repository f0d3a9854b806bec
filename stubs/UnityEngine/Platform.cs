// Stand-in for the Unity engine: the device (Application, PlayerPrefs in a file, Input, Screen, Physics, Network).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsPlayer = 2, WindowsEditor = 7, Android = 11 }

	public static class Application
	{
		/// <summary>The app's platform.</summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;

		public static bool runInBackground { get; set; }

		/// <summary>The folder named by UNITY_PERSISTENT_DATA_PATH, else "PersistentData" under the working directory (made if missing).</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				return Directory.CreateDirectory(string.IsNullOrEmpty(path) ? Path.Combine(Directory.GetCurrentDirectory(), "PersistentData") : path).FullName;
			}
		}

		/// <summary>"Data" under the working directory (made if missing).</summary>
		public static string dataPath => Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "Data")).FullName;
	}

	/// <summary>
	/// Kept in "PlayerPrefs.txt" in the persistent data folder, one "type key value" line each (i or s; key and value
	/// URL-escaped). Read on first use and again when the folder changes; written at each set.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string file;

		static Dictionary<string, string> Values()
		{
			string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
			if (values != null && path == file) return values;
			values = new Dictionary<string, string>();
			file = path;
			if (File.Exists(path))
				foreach (var parts in File.ReadAllLines(path).Select(line => line.Split(' ')).Where(parts => parts.Length == 3))
					values[Uri.UnescapeDataString(parts[1])] = parts[0] + Uri.UnescapeDataString(parts[2]);
			return values;
		}

		static void Set(string key, string typedValue)
		{
			Values()[key] = typedValue;
			File.WriteAllLines(file, values.Select(p => p.Value[0] + " " + Uri.EscapeDataString(p.Key) + " " + Uri.EscapeDataString(p.Value.Substring(1))));
		}

		internal static void Forget() => values = null;

		public static bool HasKey(string key) => Values().ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => Values().TryGetValue(key, out var v) && v[0] == 'i' ? int.Parse(v.Substring(1)) : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Values().TryGetValue(key, out var v) && v[0] == 's' ? v.Substring(1) : defaultValue;
		public static void SetInt(string key, int value) => Set(key, "i" + value);
		public static void SetString(string key, string value) => Set(key, "s" + value);
	}

	public enum KeyCode { Escape = 27, Menu = 319 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;
	}

	/// <summary>Plain values the start or a test sets; keysDown holds for one frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static bool multiTouchEnabled = true;
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount => touches.Length;
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

		internal static void Reset()
		{
			touches = new Touch[0];
			multiTouchEnabled = true;
			keysDown.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
	}

	public static class Physics
	{
		/// <summary>There is no scene geometry: hits nothing.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			return false;
		}
	}

	public enum ConnectionTesterStatus { Error = -2, Undetermined = -1, PublicIPIsConnectable = 5 }

	public static class Network
	{
		/// <summary>What TestConnection says; a test may set it.</summary>
		public static ConnectionTesterStatus connectionTestResult = ConnectionTesterStatus.PublicIPIsConnectable;

		public static ConnectionTesterStatus TestConnection() => connectionTestResult;
	}
}
