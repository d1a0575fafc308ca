// Stand-in for the Unity engine (old 3.x/4.x API), not the engine: time, input, screen, saved
// preferences, quality levels and the application, with only the members that the game and the
// example call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>Frames of 0.02 s real time; deltaTime is 0.02 x timeScale.</summary>
	public static class Time
	{
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		internal const float frame = 0.02f;
		internal static int frameCount;
		internal static double now;
		static double real;

		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get { return (float)real; } }

		internal static void Advance()
		{
			frameCount++;
			deltaTime = frame * timeScale;
			now += deltaTime;
			real += frame;
		}

		internal static void Reset()
		{
			timeScale = 1;
			fixedDeltaTime = 0.02f;
			frameCount = 0;
			now = real = 0;
			deltaTime = 0;
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		/// <summary>Screen pixels from the bottom left.</summary>
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
	}

	public static class Input
	{
		public static Vector3 acceleration;
		public static Touch[] touches { get; internal set; } = new Touch[0];
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static float dpi = 320;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>Kept in a plain text file whose path the host sets, one "key, type, value" line each.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static string path
		{
			get { return file; }
			set
			{
				file = value;
				values.Clear();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						string[] parts = line.Split('\t');
						values[parts[0]] = parts[1] + "\t" + parts[2];
					}
			}
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			return values.ContainsKey(key) && int.TryParse(Value(key, "int"), out value) ? value : 0;
		}

		public static string GetString(string key)
		{
			return values.ContainsKey(key) ? Value(key, "string") : "";
		}

		public static void SetInt(string key, int value)
		{
			Set(key, "int\t" + value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, "string\t" + value);
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}

		static string Value(string key, string type)
		{
			string[] parts = values[key].Split('\t');
			return parts[0] == type ? parts[1] : null;
		}

		static void Set(string key, string value)
		{
			values[key] = value;
			Save();
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	/// <summary>Three levels, 0 to 2.</summary>
	public static class QualitySettings
	{
		internal const int top = 2;
		internal static int level = top;

		public static int GetQualityLevel()
		{
			return level;
		}

		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			level = Math.Max(0, Math.Min(top, index));
		}

		public static void IncreaseLevel(bool applyExpensiveChanges)
		{
			SetQualityLevel(level + 1, applyExpensiveChanges);
		}

		public static void DecreaseLevel(bool applyExpensiveChanges)
		{
			SetQualityLevel(level - 1, applyExpensiveChanges);
		}
	}

	public static class Application
	{
		/// <summary>The level is built anew at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}

	/// <summary>The log goes to standard error, beside what the game shows.</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
