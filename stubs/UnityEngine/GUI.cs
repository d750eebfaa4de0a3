// Plain stand-in for Unity's immediate-mode GUI: each control drawn in a frame is kept as a
// numbered screen line and a rectangle, and a tap from the player is answered by the first
// control under it. Not the engine's GUI: nothing is rendered or laid out.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
		public bool wordWrap;
		public float fixedWidth;

		// Each character is taken as half the font size wide and each line as tall as the font size.
		public float CalcHeight(GUIContent content, float width)
		{
			int perLine = Math.Max(1, (int)(width / (fontSize * 0.5f)));
			int lines = 0;
			foreach (string paragraph in content.text.Split('\n'))
			{
				lines += wordWrap ? Math.Max(1, (paragraph.Length + perLine - 1) / perLine) : 1;
			}
			return lines * fontSize;
		}
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public class GUISkin
	{
		public GUIStyle verticalScrollbar = new GUIStyle();
		public GUIStyle verticalSlider = new GUIStyle();
		public GUIStyle verticalScrollbarThumb = new GUIStyle();
		public GUIStyle verticalSliderThumb = new GUIStyle();
	}

	public static class GUI
	{
		public static int depth;
		public static GUISkin skin = new GUISkin();

		// What the last frame drew, in order: the screen lines and their rectangles.
		internal static List<string> lines = new List<string>();
		internal static List<Rect> rects = new List<Rect>();
		// A tap waiting for the control under it, the number of the focused text area (0 for
		// none) and the text typed into it.
		internal static Vector2? tap;
		internal static int focus;
		internal static string typed;

		static void Draw(Rect position, string kind, string text)
		{
			rects.Add(position);
			lines.Add(rects.Count + " " + kind + " \"" + text.Replace("\n", "\\n") + "\"");
		}

		static bool Tapped(Rect position)
		{
			if (tap.HasValue && position.Contains(tap.Value))
			{
				tap = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw(position, "label", text);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw(position, "box", text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw(position, "button", text);
			return Tapped(position);
		}

		public static bool Button(Rect position, Texture2D image, GUIStyle style)
		{
			return Button(position, image.name, style);
		}

		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style)
		{
			int number = rects.Count + 1;
			if (Tapped(position))
			{
				focus = number;
			}
			if (focus == number && typed != null)
			{
				text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
				typed = null;
			}
			Draw(position, "textarea", text);
			return text;
		}

		// The view shows its content unscrolled.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}
	}
}
