// Stand-in for the Unity engine: the values, GUI, input, time, maths and PlayerPrefs that the
// game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float xMax { get { return x + width; } }

		public bool Contains(Vector2 p) {
			return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class RangeAttribute : Attribute {
		/// <summary>
		/// The bounds are dropped here, while Unity's RangeAttribute keeps them in its min and max
		/// fields.
		/// </summary>
		public RangeAttribute(float min, float max) {
		}
	}

	public class GUIStyle {
		public int fontSize;
	}

	public enum EventType {
		Repaint
	}

	// The stand-in sends OnGUI once a frame, as its repaint.
	public class Event {
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public static class GUI {
		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;
		internal static Vector2? tap;

		public static void DrawTexture(Rect position, Texture2D image) {
			Engine.drawn.Add("texture " + image.name + " " + position);
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Engine.drawn.Add("label \"" + text + "\" " + position);
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			Engine.drawn.Add("button \"" + text + "\" " + position);
			// True when this frame's tap lies in the rect; there are no press or release events of
			// the kind Unity's button answers to.
			return tap.HasValue && position.Contains(tap.Value);
		}
	}

	public enum TouchPhase {
		Moved
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		internal static Touch[] touches = new Touch[0];
		internal static KeyCode? key;

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode k) {
			return key == k;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// A fixed 1/60 s scaled by timeScale, whereas Unity gives the measured length of the last
		/// frame, scaled the same way.
		/// </summary>
		public static float deltaTime { get { return Engine.step * timeScale; } }
	}

	public static class Mathf {
		public static float Min(float a, float b) {
			return Math.Min(a, b);
		}

		public static float Abs(float f) {
			return Math.Abs(f);
		}

		public static float Round(float f) {
			return (float)Math.Round(f);
		}
	}

	public static class Random {
		private static System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}

		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	/// <summary>
	/// Kept as key=value lines in PlayerPrefs.txt in the working directory: read at start,
	/// written by Save.
	/// </summary>
	public static class PlayerPrefs {
		private const string file = "PlayerPrefs.txt";
		private static Dictionary<string, int> values = read();

		private static Dictionary<string, int> read() {
			Dictionary<string, int> d = new Dictionary<string, int>();
			if (File.Exists(file)) {
				foreach (string line in File.ReadAllLines(file)) {
					string[] kv = line.Split('=');
					d[kv[0]] = int.Parse(kv[1]);
				}
			}
			return d;
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static int GetInt(string key) {
			int v;
			values.TryGetValue(key, out v);
			return v;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in values)
				lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}
}
