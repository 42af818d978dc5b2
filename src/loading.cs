/*
 * Waits seven seconds after Start, then loads the next scene by index.
 */
using UnityEngine;

public class loading : MonoBehaviour {

	void Start () {
		Invoke ("w8", 7f);
	}
	
	void w8(){
		Application.LoadLevel (Application.loadedLevel+1);
	}

	void Update () {
	
	}
}
