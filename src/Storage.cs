using UnityEngine;

/// <summary>
/// Holds a best score but its methods have no body.
/// </summary>
public class Storage : MonoBehaviour {
	private int max=0;
	// Use this for initialization
	void Awake () {
	}
	
	void checkMax(int points){

	}
}
