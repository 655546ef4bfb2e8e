/*
 * Builds both levels in code by adding components to a new camera object and setting their fields,
 * then drives Engine from console commands. Main loads level 0 and runs one frame so there is a
 * drawing to print. It then turns each typed line into one or more Engine.frame calls, carrying
 * touches, a key or a tap. After each command it prints the text lines drawn in the last frame.
 * The static cam field lets command notice that a frame loaded another level, and lets tests reach
 * that level's scripts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds level 0 (title) and level 1 (game) as the editor's scenes would
/// hold them, with blank named placeholder art, then runs frames from typed commands.
/// </summary>
public class Program {

	// The camera object of the level built last; it carries the level's scripts.
	public static GameObject cam;

	public static void Main() {
		start();
		print();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			if (command(line))
				print();
			else
				Console.WriteLine("commands: run SECONDS | swipe DX | tap X Y | escape");
		}
	}

	public static void start() {
		Engine.levels = new Action[] { title, game };
		Engine.load(0);
		// The first frame sends Start and draws the title, so something can be printed before any
		// command is read.
		Engine.frame(new Touch[0], null, null);
	}

	public static bool command(string line) {
		string[] w = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float a, b;
		// Kept to detect a level load, since camera() replaces cam whenever a level builder runs.
		GameObject before = cam;
		if (w.Length == 2 && w[0] == "run" && number(w[1], out a)) {
			// Sixty frames per second of simulated time, matching Engine.step: run 0.5 gives 30
			// frames, and run 0.01 gives one frame because 0 < 0.6. The loop stops early once a
			// script quits.
			for (int i = 0; i < a * 60 && !Engine.quit; i++)
				Engine.frame(new Touch[0], null, null);
		} else if (w.Length == 2 && w[0] == "swipe" && number(w[1], out a)) {
			Touch t = new Touch();
			t.phase = TouchPhase.Moved;
			t.deltaPosition = new Vector2(a, 0);
			Engine.frame(new Touch[] { t }, null, null);
		} else if (w.Length == 3 && w[0] == "tap" && number(w[1], out a) && number(w[2], out b)) {
			// The tap reaches only GUI.Button in this frame and comes with no touch.
			Engine.frame(new Touch[0], null, new Vector2(a, b));
		} else if (w.Length == 1 && w[0] == "escape") {
			Engine.frame(new Touch[0], KeyCode.Escape, null);
		} else {
			return false;
		}
		// A level loaded at the end of the last frame gets its first frame, so that it shows.
		if (cam != before && !Engine.quit)
			Engine.frame(new Touch[0], null, null);
		return true;
	}

	static bool number(string s, out float f) {
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
	}

	static void print() {
		foreach (string l in Engine.drawn)
			Console.WriteLine("  " + l);
	}

	static void title() {
		Camera c = camera();
		SplashScreen s = cam.AddComponent<SplashScreen>();
		s.cam = c;
		s.styleGeometrip = new GUIStyle();
		s.stylePlay = new GUIStyle();
		s.styleQuit = new GUIStyle();
		s.styleRecord = new GUIStyle();
		ads();
	}

	static void game() {
		Camera c = camera();
		cam.AddComponent<AudioSource>();
		Drawer d = cam.AddComponent<Drawer>();
		d.cam = c;
		d.numMaxItems = 4;
		d.abstractItems = new List<Item>();
		// Each shape gets four blank textures named by shape and role, such as circle.tile or
		// circle.fail, so the printed draw lines show which one was used.
		foreach (string n in new string[] { "circle", "square", "triangle", "star" }) {
			Item i = new Item();
			i.name = n;
			i.bkgDrawer = texture(n + ".tile");
			i.bkgItem = texture(n + ".shape");
			i.bkgSuccess = texture(n + ".success");
			i.bkgFail = texture(n + ".fail");
			d.abstractItems.Add(i);
		}
		d.stabilizzatore = true;
		d.velocityStabilizzatore = 300;
		d.validitaPunto = 0.3f;
		d.backgroundDrawer = texture("strip");

		// This AudioSource has a clip, so its Awake plays the soundtrack when the level loads; the
		// camera's AudioSource has no clip and stays silent.
		GameObject soundtrack = new GameObject("soundtrack");
		soundtrack.AddComponent<AudioSource>().clip = clip("soundtrack");

		Menu m = cam.AddComponent<Menu>();
		m.cam = c;
		m.btnPausa = new GUIStyle();
		m.btnRiprendi = new GUIStyle();
		m.btnTermina = new GUIStyle();
		m.soundtrack = soundtrack;
		m.dimension = 1;

		Pointer p = cam.AddComponent<Pointer>();
		p.cam = c;
		p.stylePunteggio = new GUIStyle();
		p.style = new GUIStyle();
		p.clipSuccess = clip("success");
		p.clipFail = clip("fail");

		Spawner sp = cam.AddComponent<Spawner>();
		sp.cam = c;
		sp.velocity = 200;
		sp.periodo = 2;
		ads();
	}

	// The camera object, with the background and clouds that both levels have.
	static Camera camera() {
		cam = new GameObject("Main Camera");
		Camera c = cam.AddComponent<Camera>();
		// A 480 by 800 screen, in the same pixels as the coordinates given to tap.
		c.pixelRect = new Rect(0, 0, 480, 800);
		background b = cam.AddComponent<background>();
		b.cam = c;
		b.bkg = texture("background");
		Nuvole n = cam.AddComponent<Nuvole>();
		n.cam = c;
		n.nuvola = texture("cloud");
		n.dim = 0.25f;
		n.velocity = 40;
		n.periodo = 4;
		return c;
	}

	static void ads() {
		cam.AddComponent<MyAds>().adUnitId = "banner-unit";
	}

	static Texture2D texture(string name) {
		Texture2D t = new Texture2D();
		t.name = name;
		return t;
	}

	static AudioClip clip(string name) {
		AudioClip a = new AudioClip();
		a.name = name;
		return a;
	}
}
