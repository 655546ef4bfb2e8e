/*
 * Spawns randomly chosen items in random columns and scores each one once when it reaches the
 * drawer line. Update adds an Element at y = pixelHeight every periodo seconds. FixedUpdate lowers
 * every element's y, and since GUI y grows downward, this moves it up the screen. The first time
 * an element's y reaches limit, its item name is compared with the drawer item at its x. Its
 * texture then switches to success or fail, and Pointer is told. Scored elements keep moving;
 * canMove only blocks scoring them again.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spawner : MonoBehaviour {
	public Camera cam;
	public float velocity;
	public float periodo;
	private float t = 0;
	private Drawer drawer;
	private List<Item> absItems;
	private int numRows;
	private float dim;
	private List<Element> elements;
	private float limit;
	private Pointer pointer;
	void Start () {
		drawer = cam.GetComponent<Drawer> ();
		absItems = drawer.abstractItems;
		numRows = drawer.numMaxItems;
		// Same width as Drawer's tiles: 1000 px over 6 rows gives 166.67 px columns.
		dim = (float)cam.pixelWidth / numRows;
		elements = new List<Element> ();
		limit = drawer.limit;
		pointer = cam.GetComponent<Pointer>();
	}
	
	// Update is called once per frame
	void Update () {

		t += Time.deltaTime;
		if (t >= periodo) {
			t = 0;
			spawn ();
		}

	
	}
	void FixedUpdate(){
		foreach (Element el in elements) {
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so speed is velocity
			// pixels per second.
			el.moveToDrawer(velocity*Time.deltaTime);
			if(el.pos.y <= limit && el.canMove){
				string st = drawer.getItemInDrawer(el.pos.x);
				if(st.Equals(el.i.name)){
					el.current = el.i.bkgSuccess;
					success(el.pos);
				}
				else{
					el.current = el.i.bkgFail;
					fail(el.pos);
				}
				el.stop();
			}

		}


	}
	public void myOnGUI(){
		GUI.depth = 1;
		foreach (Element el in elements) {
			GUI.DrawTexture(new Rect(el.pos.x,el.pos.y,dim,dim),el.current);
		}
	}

	private void spawn(){
		// The integer Random.Range excludes numRows, so with 6 rows the column is 0 to 5 and x is
		// at most 833.3 px on a 1000 px screen.
		float x = dim * Random.Range (0, numRows);
		Item i = absItems [Random.Range (0, absItems.Count)];
		elements.Add (new Element(i,new Vector2(x,cam.pixelHeight)));
	}
	private void fail(Vector2 p){
		pointer.markFail (p);
	}
	private void success(Vector2 p){
		pointer.markPoint (p);
	}

	private class Element{
		public Item i;
		public Vector2 pos;
		public Texture2D current;

		public bool canMove=true;
		
		
		public Element(Item i, Vector2 pos){
			this.i = i;
			this.pos = pos;
			this.current = i.bkgItem;
		}
		public void moveToDrawer(float space){
			pos.y -= space;
		}
		public void stop(){
			canMove = false;
		}


	}
}
