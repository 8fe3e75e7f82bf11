// Stand-in for Unity's runtime services (Time, Application, PlayerPrefs, Input, Touch, Screen,
// Resources, Handheld, Debug, GUI, WaitForSeconds). Player-visible effects are printed as lines.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			Engine.LoadLevel(index);
		}

		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(Array.IndexOf(Engine.SceneNames, name));
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static string file;

		internal static void Open(string path)
		{
			file = path;
			ints.Clear();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					string[] pair = line.Split('=');
					ints[pair[0]] = int.Parse(pair[1]);
				}
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			int old;
			if (!ints.TryGetValue(key, out old) || old != value)
			{
				ints[key] = value;
				Console.WriteLine("[prefs] " + key + " = " + value);
				if (file != null)
				{
					List<string> lines = new List<string>();
					foreach (KeyValuePair<string, int> pair in ints)
					{
						lines.Add(pair.Key + "=" + pair.Value);
					}
					File.WriteAllLines(file, lines);
				}
			}
		}
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		public static Touch[] touches { get; internal set; } = new Touch[0];
		/// <summary>
		/// Mouse input is fixed here: position is always zero and buttons are never down, unlike
		/// Unity.
		/// </summary>
		public static Vector3 mousePosition { get { return new Vector3(0, 0, 0); } }

		public static bool GetMouseButton(int button)
		{
			return false;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return false;
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 1920;
		public static int height { get; set; } = 1080;
	}

	public class AudioClip : Object
	{
		readonly string clipName;

		internal AudioClip(string name)
		{
			clipName = name;
		}

		public override string name { get { return clipName; } }
	}

	public static class Resources
	{
		/// <summary>
		/// This always gives an AudioClip named by the last path segment, even for a missing asset,
		/// where Unity returns null.
		/// </summary>
		public static Object Load(string path)
		{
			return new AudioClip(path.Substring(path.LastIndexOf('/') + 1));
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Console.WriteLine("[vibrate]");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class GUI
	{
		internal static string shown;

		public static bool Button(Rect position, string text)
		{
			if (text != shown)
			{
				shown = text;
				Console.WriteLine("[gui] " + text);
			}
			foreach (Touch touch in Input.touches)
			{
				float top = Screen.height - touch.position.y;
				if (touch.phase == TouchPhase.Ended && touch.position.x >= position.x && touch.position.x <= position.x + position.width && top >= position.y && top <= position.y + position.height)
				{
					return true;
				}
			}
			return false;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
