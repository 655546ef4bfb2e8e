/*
 * Tracks the current streak of correct matches and the best score, and draws them as "points/max"
 * plus a rising, fading "+1" at the last hit. Spawner reports hits through markPoint and misses
 * through markFail. The best score is written to PlayerPrefs when a streak ends or toQuit runs.
 * There is no OnGUI here, so myOnGUI draws only when a GUI callback calls it.
 */
using UnityEngine;

public class Pointer : MonoBehaviour {
	public Camera cam;
	private Rect fov;
	public GUIStyle stylePunteggio;
	private float fontSize;
	public GUIStyle style;
	private AudioSource audio;
	public AudioClip clipSuccess;
	public AudioClip clipFail;
	public float duration=0.9f;
	private int points=0;
	private int max;
	private float current=0;
	private bool isShowed;
	private Vector2 currentPos;
	
	private float dim;
	private Color c;

	private static string key="punteggiomassimo";
	void Start () {
		dim = gameObject.GetComponent<Drawer>().getDim();
		style.fontSize = (int)(dim);
		audio = gameObject.GetComponent<AudioSource>();
		// On a first run the key is created with 0, and max keeps its default of 0.
		if(PlayerPrefs.HasKey(key)){
			max = PlayerPrefs.GetInt(key);
		}
		else{
			PlayerPrefs.SetInt(key,0);
		}

		fov = cam.pixelRect;
		fov.width -= 20;
		c= GUI.color;
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void myOnGUI(){
		if (Event.current.type != EventType.Repaint) return;
		if(isShowed){
			current+=Time.deltaTime;
			if(current >= duration){
				isShowed=false;
				current=0;
				return;
			}
			else{
				//alpha
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, duration-current);
				
				// The label rises half of dim per second, so with dim 100 it is 30 px up after 0.6
				// s. After a miss, points is 0 and the label is empty.
				GUI.Label(new Rect(currentPos.x,currentPos.y-current*dim/2,dim,dim),points > 0 ? "+1" : string.Empty,style);
			}
		}
		// Restores the colour saved in Start so that the fade alpha does not spill onto the score
		// label.
		GUI.color = c;
		// Set here, not in Start: Menu.Start, which sets dim, may run after Pointer.Start.
		stylePunteggio.fontSize = (int)(GetComponent<Menu>().dim);
		GUI.Label(fov,points+"/"+max,stylePunteggio);
	}
	public void markPoint(Vector2 pos){
		points++;
		isShowed = true;
		currentPos = pos;

		audio.PlayOneShot(clipSuccess);
		
	}
	/// <summary>
	/// Saves the streak only if it beats the stored best, then resets it.
	/// </summary>
	public void markFail(Vector2 pos){
		if(points>max){
			max=points;
			PlayerPrefs.SetInt(key,max);
			PlayerPrefs.Save();
		}
		points=0;
		
		isShowed = true;
		currentPos = pos;

		audio.PlayOneShot(clipFail);

	}
	public void toQuit(){
		if(points > max){
			max = points;
			PlayerPrefs.SetInt(key,max);
			PlayerPrefs.Save();
		}
	}
}
