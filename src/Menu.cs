/*
 * Draws a pause button in the drawer's header and, while paused, resume and quit buttons. Escape
 * or the pause button toggles pause, freezing time, pausing the soundtrack and switching ads; quit
 * restores time and reloads scene 0.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public GUIStyle btnPausa;
	public GUIStyle btnRiprendi;
	public GUIStyle btnTermina;
	public Camera cam;
	public GameObject soundtrack;

	private float fattore = 0.75f;
	private AudioSource asource;
	private bool isPaused;
	private float startY;
	[Range(0f,2f)]
	public float dimension;
	private Rect riprendi;
	public Rect termina;
	[System.NonSerialized]
	public float dim;
	private float originalDim;
	private float offset;
	private MyAds ads;

	// Use this for initialization
	void Start () {
		ads = GetComponent<MyAds>();

		originalDim = gameObject.GetComponent<Drawer>().getDimHeader();
		// The button scales the header height and offset centres it: header 162 and dimension 1
		// give dim 121.5 and offset 20.25.
		dim = fattore * dimension * originalDim;
		offset = (originalDim-dim) / 2f;

		// Spans the middle two thirds of the screen width, with termina placed directly below it.
		riprendi = new Rect (cam.pixelWidth/6f, cam.pixelHeight/3f, cam.pixelWidth/1.5f, cam.pixelHeight/6f);
		btnRiprendi.fontSize = (int)riprendi.height / 3 * 2;
		btnTermina.fontSize = (int)riprendi.height / 3 * 2;
		termina = new Rect(riprendi.x, riprendi.y+riprendi.height, riprendi.width, riprendi.height);

		asource = soundtrack.GetComponent<AudioSource> ();
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			pausa();
		}
	}

	public void myOnGUI() {
		if (GUI.Button (new Rect (offset, offset, dim, dim), string.Empty, btnPausa)) {
			pausa();
		}
		if (isPaused) {
			if (GUI.Button(riprendi, "riprendi",btnRiprendi)) {
				pausa();
			}

       		if (GUI.Button(termina, "termina",btnTermina)) {
				ads.adsStop();
				isPaused = !isPaused;
				GetComponent<Pointer>().toQuit();
				// Time.timeScale carries across scene loads, so the paused value 0 must be reset
				// before loading.
				Time.timeScale = 1;
				Application.LoadLevel (0);
			}
		}
	}

	void pausa() {
		isPaused = !isPaused;
		if (isPaused) {
			ads.adsPlay();
			Time.timeScale = 0;
			asource.Pause();
		} else {
			ads.adsPause();
			asource.Play();
			Time.timeScale = 1;
		}
	}

}
