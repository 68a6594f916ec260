// Stand-in for the Unity engine, which cannot be had here: only the members that src/ and the runner use. It draws
// nothing: each thing drawn or done prints one line, on a fixed 800 x 480 phone screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum AndroidActivityIndicatorStyle { Large }

	public class Texture
	{
		public string name;
	}

	public class Texture2D : Texture
	{
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public class GUISkin
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}

	public class AndroidJavaObject
	{
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GameObject
	{
		public string name;
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public void SetActive(bool value)
		{
			if (value != active)
				Console.WriteLine(name + (value ? " on" : " off"));
			active = value;
		}
	}

	public class MonoBehaviour
	{
		// Runs the routine at once up to its first yield; what it yields is not waited for.
		public void StartCoroutine(IEnumerator routine)
		{
			routine.MoveNext();
		}
	}

	public static class Screen
	{
		public static readonly int width = 800;
		public static readonly int height = 480;
	}

	public static class Input
	{
		// This frame's typed input, set by the runner.
		public static KeyCode? key;
		public static bool click;
		public static float clickX, clickY;

		public static bool GetKeyDown(KeyCode code)
		{
			return key == code;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			return Draw("button", rect, Name(style.normal.background));
		}

		public static bool Button(Rect rect, string text)
		{
			return Draw("button", rect, text);
		}

		public static void DrawTexture(Rect rect, Texture image)
		{
			Draw("texture", rect, Name(image));
		}

		public static void Label(Rect rect, string text)
		{
			Draw("label", rect, text);
		}

		private static string Name(Texture texture)
		{
			return texture == null ? "none" : texture.name;
		}

		// Prints what is drawn; true when this frame's click falls inside the rectangle.
		private static bool Draw(string kind, Rect r, string what)
		{
			Console.WriteLine("{0} {1:0} {2:0} {3:0} {4:0} {5}", kind, r.x, r.y, r.width, r.height, what);
			return Input.click && Input.clickX >= r.x && Input.clickX < r.x + r.width
				&& Input.clickY >= r.y && Input.clickY < r.y + r.height;
		}
	}

	public static class PlayerPrefs
	{
		// Saved beside the program, a "key<tab>value" line each, and read back at the next start.
		private static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		private static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();

		static PlayerPrefs()
		{
			if (File.Exists(file))
				foreach (string[] pair in File.ReadAllLines(file).Select(line => line.Split('\t')))
					prefs[pair[0]] = pair[1];
		}

		public static string GetString(string key)
		{
			string value;
			return prefs.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "\t" + pair.Value));
		}
	}

	public static class Resources
	{
		// A texture named after the path when Resources/<path>.png ships with the program, else null.
		public static object Load(string path)
		{
			bool ships = File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"));
			return ships ? new Texture2D { name = path } : null;
		}

		public static object Load(string path, Type type)
		{
			return Load(path);
		}
	}

	public static class Application
	{
		// Set once the program quits or leaves for another level; the runner stops then.
		public static bool ended;

		public static void LoadLevel(int level)
		{
			Console.WriteLine("load level " + level);
			ended = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			ended = true;
		}
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Console.WriteLine("activity indicator style " + style);
		}

		public static void StartActivityIndicator()
		{
			Console.WriteLine("activity indicator started");
		}
	}
}
