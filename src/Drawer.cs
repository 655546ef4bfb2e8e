/*
 * Draws a wrap-around strip of item tiles below a header band and tells which item lies under an
 * x. FixedUpdate moves startX by touch or eases it to a tile edge, Update rotates abstractItems so
 * startX stays between -dim and 0, and OnGUI tiles from startX, then lets Spawner, Pointer and
 * Menu draw on top.
 */
using UnityEngine;
using System.Collections.Generic;

public class Drawer : MonoBehaviour {

	public Camera cam;
	public int numMaxItems;
	public List<Item> abstractItems;
	public bool stabilizzatore;
	public float velocityStabilizzatore = 1f;
	[Range(0f, 1f)]
	public float validitaPunto;
	public Texture2D backgroundDrawer;

	public Texture2D dividerDrawer;
	public Texture2D dividerItems;

	private float fattore = 0.75f; // esprime di quanto deve essere piccola la barra, in proporzione alla dim delle foto

	private Rect fov;
	private float dim; 
	private float startX;
	private float startY;
	private float range;
	[System.NonSerialized]
	public float limit;

	void Awake() {
		fov = cam.pixelRect;
		// Tile size and header height come from the camera width: e.g. width 1080 and numMaxItems
		// 6 give dim 180 and startY 180 * 0.75 * 1.2 = 162.
		dim = fov.width / numMaxItems;

		startX = 0; // coordinate da cui iniziare a stampare il res
		startY = dim * fattore * 1.2f; // dim della parte in alto in cui non devo stare
		limit = startY; // cerchi che stanno nel rettangolo tratteggiato
		range = dim * validitaPunto;
	}

	void Update () {
		// Each branch shifts at most one tile per frame, keeping the list's first item as the one
		// drawn at startX.
		if (startX > 0) {
			Item spostamentoDx = abstractItems [abstractItems.Count-1];
			abstractItems.Remove (spostamentoDx);
			abstractItems.Insert (0, spostamentoDx);
			startX -= dim;
		}

		if (startX < -dim) {
			startX += dim;
			Item spostamentoSx = abstractItems [0];
			abstractItems.Remove(spostamentoSx);
			abstractItems.Add(spostamentoSx);
		}
	}

	void FixedUpdate() {
		float distanza = 3;
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) { // tocco per scorrere	
			Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
			startX += deltaPosition.x*distanza;
		} else {
			if (stabilizzatore) {
				// Within half a tile of 0 the strip eases toward 0, otherwise toward -dim, where
				// Update wraps it.
				float exactAbsPointSelected = startX+dim/2;
				if (exactAbsPointSelected > 0) {
					startX += Mathf.Min (Time.deltaTime * velocityStabilizzatore, Mathf.Abs (startX));
				} else {
					startX -= Mathf.Min (Time.deltaTime * velocityStabilizzatore, Mathf.Abs (startX));
				}
			}
		}
	}

	void OnGUI() {
		GUI.DrawTexture(new Rect(0,startY*0.9f,fov.xMax,dim+startY*0.3f),backgroundDrawer);
		
		IEnumerator<Item> ie = abstractItems.GetEnumerator();
		ie.MoveNext();
		float i = startX;
		while (i < fov.width) {
			Rect tile = new Rect(i,startY,dim,dim);
			GUI.DrawTexture(tile,ie.Current.bkgDrawer);

			i+=dim;
			// Restarting repeats the list so the strip fills the width even with fewer items than
			// tiles.
			if(!ie.MoveNext()) {
				ie.Reset();
				ie.MoveNext();
			}
		}

		GetComponent<Spawner>().myOnGUI();
		GetComponent<Pointer>().myOnGUI();
		GetComponent<Menu>().myOnGUI();
	}

	public string getItemInDrawer(float x) {
		// Picks the nearest tile edge: dim 100, startX -30, x 160 give circaX 2 and edges 170 and
		// 270; 170 is 10 off, so with range 20 item 2 (modulo the count) is returned, else an
		// empty string.
		float circaX = Mathf.Round(x / dim);
		float startX1 = startX + dim * circaX;
		float startX2 = startX1 + dim;
		int indice;
		float risultato;
		if (x - startX1 > startX2 - x)  {
			indice = (int)circaX+1;
			risultato = startX2;
		} else {
			indice = (int)circaX;
			risultato = startX1;
		}

		if (Mathf.Abs (risultato - x) > range) {
			return string.Empty;
		}

		indice = indice % abstractItems.Count;
		return abstractItems [indice].name;
	}

	public float getDim() {
		return dim;
	}

	public float getDimHeader() {
		return startY;
	}

}

[System.Serializable]
public class Item {
	public string name;
	public Texture2D bkgDrawer;
	public Texture2D bkgItem;
	public Texture2D bkgSuccess;
	public Texture2D bkgFail;
}
