/*
 * Lays out the title screen from the camera's pixel size: a title, then play, quit and record
 * buttons stacked below it, with fonts scaled to each rect's height. Start reads the stored best
 * score and starts ads. Play loads level 1 and pauses ads. Quit stops ads and exits, and Escape
 * also exits.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour {

	public Camera cam;
	public GUIStyle styleGeometrip;

	public GUIStyle stylePlay;
	public GUIStyle styleQuit;
	public GUIStyle styleRecord;
	public Texture2D nero;
	public float duration;

	private Rect rectGeometrip;
	private Rect rectPlay;
	private Rect rectQuit;
	private Rect rectRec;
	
	private float toPlay=0;
		
	private int record=0;

	private MyAds ads;

	void Start () {
		ads = GetComponent<MyAds> ();
		rectGeometrip = new Rect (0, cam.pixelHeight / 9f, cam.pixelWidth, cam.pixelHeight / 4f);
		// The play button is centred: on a 1080 px wide screen it starts at 180 px and is 720 px
		// wide.
		rectPlay = new Rect (cam.pixelWidth / 6f, cam.pixelHeight / 2.5f, cam.pixelWidth / 1.5f, cam.pixelHeight / 6.5f);
		rectQuit = new Rect (rectPlay.x,  rectPlay.y+rectPlay.height, rectPlay.width, rectPlay.height);
		rectRec = new Rect (rectPlay.x,  rectQuit.y+rectQuit.height, rectPlay.width, rectPlay.height);

		
		styleGeometrip.fontSize = (int)(rectGeometrip.height*0.5f);
		stylePlay.fontSize= (int)(rectPlay.height*0.6f);
		styleQuit.fontSize= (int)(rectQuit.height*0.6f);
		styleRecord.fontSize = (int)(rectRec.height*0.4f);

		// Uses the same key that Pointer writes the best score to.
		if (PlayerPrefs.HasKey ("punteggiomassimo"))
			record = PlayerPrefs.GetInt ("punteggiomassimo");
		ads.adsPlay ();
	}
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.Quit ();
	}
	void OnGUI(){
		GUI.Label(rectGeometrip,"GeometriP",styleGeometrip);
		if(GUI.Button(rectQuit,"quit",styleQuit) && toPlay==0)
		{
			ads.adsStop();
			Application.Quit();
		}
		if (GUI.Button (rectPlay, "play", stylePlay)) {
			Application.LoadLevel(1);
			// timeScale persists across scene loads, so this restores normal speed for the game
			// scene.
			Time.timeScale=1;
			ads.adsPause();
		}
		// Shown only once a record exists; clicking it does nothing.
		if(record>0)
			GUI.Button(rectRec,"record: "+record,styleRecord);
	}
}
