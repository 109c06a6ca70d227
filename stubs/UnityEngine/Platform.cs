// Stand-in for the Unity engine, not Unity's code: time, input, screen, application, prefs and log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scaled: 0 while timeScale is 0.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print("[log] " + message);
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 800;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application
	{
		/// <summary>True, so the mouse stands in for touch.</summary>
		public static bool isEditor => true;
		public static string loadedLevelName => Engine.SceneName;

		/// <summary>Switches at the end of the frame; statics are kept.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		public static void Quit()
		{
			Engine.Quit = true;
			Engine.Print("[quit]");
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>What the player set for the current frame.</summary>
	public static class Input
	{
		/// <summary>From the bottom left, as Unity's.</summary>
		public static Vector3 mousePosition => new Vector3(Engine.Mouse.x, Screen.height - Engine.Mouse.y, 0);
		public static int touchCount => Engine.Touches.Count;

		public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == Engine.Key;

		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.MouseDown;

		public static bool GetMouseButtonUp(int button) => button == 0 && Engine.MouseUp;

		public static Touch GetTouch(int index) => Engine.Touches[index];
	}

	/// <summary>Kept in the file that PLAYERPREFS_FILE names (playerprefs.txt by default), one key=value a line.</summary>
	public static class PlayerPrefs
	{
		static string loadedPath;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				var path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
				if (path != loadedPath)
				{
					loadedPath = path;
					values = File.Exists(path)
						? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				}
				return values;
			}
		}

		/// <summary>A missing key reads 0.</summary>
		public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			File.WriteAllLines(loadedPath, values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
