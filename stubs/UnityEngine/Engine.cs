// Stand-in for the Unity engine: its objects and components, and the player's level loading and
// frame loop. Nothing is rendered; each frame's GUI draws are kept as text lines.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class Texture2D : Object {
	}

	public class AudioClip : Object {
	}

	public class GameObject : Object {
		private List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) {
				if (c is T)
					return (T)c;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Camera : Behaviour {
		public Rect pixelRect;
		public int pixelWidth { get { return (int)pixelRect.width; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		// Play on awake, the engine's default.
		void Awake() {
			if (clip != null)
				Play();
		}

		public void Play() {
			Console.WriteLine("sound: " + clip.name + " plays");
		}

		public void Pause() {
			Console.WriteLine("sound: " + clip.name + " paused");
		}

		public void PlayOneShot(AudioClip once) {
			Console.WriteLine("sound: " + once.name + " plays");
		}
	}

	public static class Application {
		public static void LoadLevel(int level) {
			Engine.next = level;
		}

		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	/// <summary>
	/// The player's loop: levels are built by code, a level loads at the end of the frame that
	/// asks for it, and messages go to components by name in the order they were added.
	/// </summary>
	public static class Engine {
		public const float step = 1f / 60;
		public static Action[] levels;
		public static List<string> drawn = new List<string>();
		public static bool quit;
		internal static List<Component> components = new List<Component>();
		internal static int next = -1;
		private static List<Component> started = new List<Component>();

		public static void load(int level) {
			components.Clear();
			started.Clear();
			levels[level]();
			send(components.ToArray(), "Awake");
		}

		public static void frame(Touch[] touches, KeyCode? key, Vector2? tap) {
			Input.touches = touches;
			Input.key = key;
			GUI.tap = tap;
			drawn.Clear();
			Component[] all = components.ToArray();
			foreach (Component c in all) {
				if (!started.Contains(c)) {
					started.Add(c);
					send(new Component[] { c }, "Start");
				}
			}
			if (Time.timeScale != 0)
				send(all, "FixedUpdate");
			send(all, "Update");
			send(all, "OnGUI");
			if (next >= 0) {
				int level = next;
				next = -1;
				load(level);
			}
		}

		private static void send(Component[] all, string message) {
			foreach (Component c in all) {
				MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (m != null)
					m.Invoke(c, null);
			}
		}
	}
}
