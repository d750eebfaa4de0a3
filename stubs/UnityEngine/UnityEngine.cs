// Plain stand-in for the Unity engine: only the types and members that the scripts in src/ use,
// each doing what the scripts expect of it. Not the engine: no rendering, no layout. The player
// that runs the scenes is in Player.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class MonoBehaviour
	{
		public Transform transform = new Transform();

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }
	}

	public struct Vector3
	{
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf
	{
		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}
	}

	public static class Screen
	{
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum RuntimePlatform
	{
		OSXEditor,
		WindowsPlayer,
		WindowsEditor,
		Android
	}

	public enum SystemLanguage
	{
		English,
		Russian,
		Ukrainian
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; }
		public static SystemLanguage systemLanguage { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			Player.levelToLoad = name;
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Player.quitting = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	public static class Input
	{
		// The key typed before this frame, or null.
		internal static KeyCode? keyDown;

		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown == key;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
	}

	public enum EventType
	{
		Repaint
	}

	// The player calls OnGUI once a frame, and that call is the frame's repaint.
	public class Event
	{
		public EventType type;

		public static Event current = new Event { type = EventType.Repaint };
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		static Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static string GetString(string key)
		{
			string value;
			return strings.TryGetValue(key, out value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			strings[key] = value;
		}
	}

	public enum TouchScreenKeyboardType
	{
		NumberPad
	}

	// The on-screen keyboard: the player's `type` command fills the one opened last and marks it done.
	public class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard last;

		public string text;
		public bool done;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType)
		{
			last = new TouchScreenKeyboard();
			last.text = text;
			return last;
		}
	}

	public static class AudioSource
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("sound " + clip.name);
		}
	}
}

// GameController imports this namespace; nothing in it is used.
namespace UnityEngine.iOS
{
	static class Unused
	{
	}
}
