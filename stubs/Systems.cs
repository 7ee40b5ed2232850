// Stand-in for the Unity engine's static services (input, immediate-mode GUI, resources, prefs,
// application): the members that the game's scripts, their helper classes and the example call.
// Nothing is rendered: GUI calls go into the frame's list that Host hands out.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		internal static KeyCode key;
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static int touchCount { get { return touches.Count; } }

		public static bool GetKeyDown(KeyCode code)
		{
			return code == key;
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static float GetAxis(string axisName)
		{
			// An axis that was never set gives 0 here; Unity throws for an axis not set up in the
			// Input Manager.
			return axes.GetValueOrDefault(axisName);
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public static class Time
	{
		public static float time { get; internal set; }
		/// <summary>
		/// A fixed step set by the host, not measured as in Unity.
		/// </summary>
		public static float deltaTime { get; internal set; } = 1 / 30f;
	}

	public enum TextAnchor
	{
		MiddleCenter
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public TextAnchor alignment;
		public float fixedWidth, fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
		public GUIStyle label = new GUIStyle();
		public GUIStyle horizontalSlider = new GUIStyle();
		public GUIStyle horizontalSliderThumb = new GUIStyle();
	}

	/// <summary>One thing a frame's OnGUI drew: its kind, rect, texture name or text, and style name.</summary>
	public record GUIEntry(string kind, Rect rect, string content, string style)
	{
		public override string ToString()
		{
			return kind + " " + rect + " \"" + content + "\" " + style;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		internal static Vector2? click;

		public static void DrawTexture(Rect position, Texture image)
		{
			if (image == null)
				Debug.LogWarning("GUI.DrawTexture: texture is null");
			else
				Host.Gui.Add(new GUIEntry("DrawTexture", position, image.name, null));
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.Gui.Add(new GUIEntry("Label", position, text, style.name));
		}

		public static void Label(Rect position, Texture image, GUIStyle style)
		{
			Label(position, image?.name, style);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image?.name, style);
		}

		// The first button under the frame's click takes it, as the engine uses up the event.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Gui.Add(new GUIEntry("Button", position, text, style.name));
			if (click == null || !position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
	}

	public static class Resources
	{
		// Resources/<path>.png beside the program; its size comes from the PNG header.
		public static Object Load(string path, Type systemTypeInstance)
		{
			// The type argument is ignored: every file found comes back as a Texture2D.
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
				return null;
			byte[] png = File.ReadAllBytes(file);
			return new Texture2D { name = path, width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> stored;

		static Dictionary<string, string> values
		{
			get
			{
				if (stored == null)
					stored = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				return stored;
			}
		}

		internal static void Clear()
		{
			stored = new Dictionary<string, string>();
			File.Delete(file);
		}

		public static string GetString(string key) { return values.GetValueOrDefault("s " + key, ""); }
		public static void SetString(string key, string value) { values["s " + key] = value; }
		public static int GetInt(string key) { return int.Parse(values.GetValueOrDefault("i " + key, "0")); }
		public static void SetInt(string key, int value) { values["i " + key] = value.ToString(); }

		public static void Save()
		{
			// Only this call writes the file; Unity also saves on quit, which Application.Quit
			// does not do here.
			File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public enum RuntimePlatform
	{
		Android,
		WP8Player
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; }

		public static void LoadLevel(int index)
		{
			Host.Log.Add("LoadLevel " + index);
			Host.pendingLevel = index;
		}

		public static void LoadLevel(string name)
		{
			Host.Log.Add("LoadLevel " + name);
			Host.pendingLevel = name;
		}

		public static void Quit()
		{
			// Only logged: the program runs on, where Unity's player would close.
			Host.Log.Add("Quit");
		}

		public static void OpenURL(string url)
		{
			Host.Log.Add("OpenURL " + url);
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator()
		{
			Host.Log.Add("activity indicator started");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			// A null message throws here; Unity logs the word Null.
			Host.Log.Add(message.ToString());
		}

		public static void LogWarning(object message)
		{
			Host.Log.Add("warning: " + message);
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}
}
