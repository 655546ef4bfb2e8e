/*
 * Draws a cloud texture that drifts to the right across the camera view, adding a new cloud at a
 * random height every periodo seconds. Start seeds one cloud a full cloud width in from the left
 * edge, and later ones enter just off-screen on the left.
 */
using UnityEngine;
using System.Collections.Generic;

public class Nuvole : MonoBehaviour {

	public Camera cam;
	private float height;
	public Texture2D nuvola;
	[Range(0,1)]public float dim;
	private float dimension;
	public float velocity;
	public float periodo;
	private float current;
	private List<Coppia> nuvole;
	void Start () {
		nuvole = new List<Coppia> ();
		// Each cloud is a square whose side is the fraction dim of the screen width, so 0.2 of
		// 1000 px gives a 200 px side.
		dimension = cam.pixelWidth*dim;
		height = cam.pixelHeight;
		// Starting at periodo makes the first repaint spawn a second cloud at once.
		current = periodo;
		nuvole.Add (new Coppia(dimension,Random.Range(0,height)));
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void OnGUI(){
		if (Event.current.type != EventType.Repaint) return;
		current += Time.deltaTime;
		if (current >= periodo) {
			current=0;
			nuvole.Add(new Coppia(-dimension,Random.Range(0,height)));
		}
		for (int i = 0; i < nuvole.Count; i++) {
			// Moves once a frame: only the repaint event gets this far.
			nuvole[i].x+=Time.deltaTime*velocity;
			GUI.DrawTexture(new Rect(nuvole[i].x,nuvole[i].y,dimension,dimension),nuvola);
		}
	}
	private class Coppia{
		public float x;
		public float y;

		public Coppia(float x, float y){
			this.x = x;
			this.y = y;
		}
	}
}
