using UnityEngine;

/// <summary>
/// Stretches one texture over the whole camera rect each GUI event.
/// </summary>
public class background : MonoBehaviour {
	public Texture2D bkg;
	public Camera cam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		GUI.DrawTexture (cam.pixelRect, bkg);
	}
}
