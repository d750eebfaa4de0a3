// Stand-in for the Unity player: runs the scenes of the scene table as the engine would for these
// scripts, driven by commands typed on standard input, and prints each screen as text lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		internal static string levelToLoad;
		internal static bool quitting;

		static Dictionary<string, Type[]> scenes;
		static string scene;
		static List<MonoBehaviour> scripts = new List<MonoBehaviour>();

		public static void Run(Dictionary<string, Type[]> sceneTable, string firstScene, TextReader input)
		{
			scenes = sceneTable;
			Load(firstScene);
			Frame();
			Show();
			string line;
			while (!quitting && (line = input.ReadLine()) != null)
			{
				int frames;
				if (!Command(line, out frames))
				{
					Console.WriteLine("unknown command: " + line);
					continue;
				}
				if (quitting)
				{
					return;
				}
				bool loaded = false;
				for (int i = 0; i < frames && !quitting; i++)
				{
					loaded = Frame();
				}
				// A scene loaded by the last frame draws its first frame before the screen is shown.
				if (loaded && !quitting)
				{
					Frame();
				}
				if (!quitting)
				{
					Show();
				}
			}
		}

		// Takes one command; frames is how many frames it runs: a click, a text or a key is taken in
		// the first and its outcome drawn in the second.
		static bool Command(string line, out int frames)
		{
			string[] words = line.Split(new char[] { ' ' }, 2);
			string rest = words.Length > 1 ? words[1] : string.Empty;
			frames = 2;
			int number;
			double seconds;
			KeyCode key;
			switch (words[0])
			{
				case "click":
					if (!int.TryParse(rest, out number) || number < 1 || number > GUI.rects.Count)
					{
						return false;
					}
					GUI.tap = GUI.rects[number - 1].center;
					GUI.focus = 0;
					return true;
				case "type":
					if (TouchScreenKeyboard.last != null)
					{
						TouchScreenKeyboard.last.text = rest;
						TouchScreenKeyboard.last.done = true;
					}
					else
					{
						GUI.typed = rest;
					}
					return true;
				case "key":
					if (!Enum.TryParse(rest, out key))
					{
						return false;
					}
					Input.keyDown = key;
					return true;
				case "wait":
					if (!double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
					{
						return false;
					}
					frames = (int)Math.Round(seconds / Time.deltaTime);
					return true;
				case "quit":
					quitting = true;
					return true;
			}
			return false;
		}

		static void Load(string name)
		{
			levelToLoad = null;
			scene = name;
			scripts.Clear();
			GUI.focus = 0;
			foreach (Type type in scenes[name])
			{
				MonoBehaviour script = (MonoBehaviour)Activator.CreateInstance(type);
				// As a scene file would: a new style, and a blank placeholder named after the field
				// for each texture and sound.
				foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (field.FieldType == typeof(GUIStyle))
					{
						field.SetValue(script, new GUIStyle());
					}
					else if (typeof(Object).IsAssignableFrom(field.FieldType))
					{
						Object asset = (Object)Activator.CreateInstance(field.FieldType);
						asset.name = field.Name;
						field.SetValue(script, asset);
					}
				}
				scripts.Add(script);
			}
			foreach (MonoBehaviour script in scripts)
			{
				Call(script, "Start");
			}
		}

		// Update of each script, then OnGUI of each; a level asked for is loaded at the end.
		// Returns whether it was.
		static bool Frame()
		{
			foreach (MonoBehaviour script in scripts)
			{
				Call(script, "Update");
			}
			GUI.lines.Clear();
			GUI.rects.Clear();
			foreach (MonoBehaviour script in scripts)
			{
				Call(script, "OnGUI");
			}
			Input.keyDown = null;
			GUI.tap = null;
			if (levelToLoad == null || quitting)
			{
				return false;
			}
			Load(levelToLoad);
			return true;
		}

		static void Call(MonoBehaviour script, string name)
		{
			MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
			{
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}

		static void Show()
		{
			Console.WriteLine("== " + scene);
			foreach (string line in GUI.lines)
			{
				Console.WriteLine(line);
			}
		}
	}
}
