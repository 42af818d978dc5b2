/*
 * Runs a freezer step for the button chosen in GameManager.Instance.btns (1 to 4). Start shows
 * that button and enables open_btn. open_btn hides freezer, shows open and makes bar draggable,
 * and SlideInBar moves bar into place and then enables close_btn. close_btn shows freezer again
 * and starts action, which plays the effects, swaps the button for its double-digit variant, shows
 * open, moves bar out and enables next.
 */
using UnityEngine;
using System.Collections;

public class freezing : MonoBehaviour {
	

	void Start () {

		if (GameManager.Instance.btns==1) {
			GameObject.Find ("1").transform.localScale = new Vector2 (1, 1);
		}
		if (GameManager.Instance.btns==2) {
			GameObject.Find ("2").transform.localScale = new Vector2 (1, 1);
		}
		if (GameManager.Instance.btns==3) {
			GameObject.Find ("3").transform.localScale = new Vector2 (1, 1);
		}
		if (GameManager.Instance.btns==4) {
			GameObject.Find ("4").transform.localScale = new Vector2 (1, 1);
		}
		GameObject.Find ("open_btn").GetComponent <tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Disables and hides open_btn, then adds Drag and the shine effect to bar.
	/// </summary>
	void open_btn(){
		GameObject.Find ("open_btn").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("open_btn").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("freezer").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("open").transform.localScale = new Vector2 (1, 1);
		GameObject.Find ("bar").AddComponent < Drag > ();
		GameObject.Find ("bar").AddComponent < _2dxFX_Shiny_Reflect > ();
	}

	/// <summary>
	/// Public coroutine for a caller to start. sortingOrder 6 is set only after the one-second
	/// move, and close_btn is shown 0.1 seconds later but becomes pressable only 0.5 seconds after
	/// that.
	/// </summary>
	public IEnumerator SlideInBar(){
		yield return new WaitForSeconds (.1f);
		iTween.MoveTo (GameObject.Find ("bar"),iTween.Hash("x",1.42f,"y",.2f,"time",1f,"easeType",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("bar").GetComponent <SpriteRenderer> ().sortingOrder = 6;
		yield return new WaitForSeconds (.1f);
		GameObject.Find ("close_btn").transform.localScale = new Vector2 (1, 1);
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("close_btn").GetComponent <tk2dButton> ().enabled = true;
		GameObject.Find ("close_btn").AddComponent <_2dxFX_Shiny_Reflect> ();
	}

	void close_btn(){
		GameObject.Find ("close_btn").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("open").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("freezer").transform.localScale = new Vector2 (1, 1);
		// Started by name, so it can also be stopped by name with StopCoroutine.
		StartCoroutine ("action");
	}
	IEnumerator action(){
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("smoke_p").GetComponent <ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("numb").transform.localScale = new Vector2 (1, 1);
		GameObject.Find ("numb").GetComponent <Animator> ().enabled = true;
		// After five seconds of the numb animation, button N is hidden and the object named NN is
		// shown, for example 3 becomes 33.
		yield return new WaitForSeconds (5f);
		if (GameManager.Instance.btns==1) {
			GameObject.Find ("1").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("11").transform.localScale = new Vector2 (1, 1);
		}
		if (GameManager.Instance.btns==2) {
			GameObject.Find ("2").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("22").transform.localScale = new Vector2 (1, 1);
		}
		if (GameManager.Instance.btns==3) {
			GameObject.Find ("3").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("33").transform.localScale = new Vector2 (1, 1);
		}
		if (GameManager.Instance.btns==4) {
			GameObject.Find ("4").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("44").transform.localScale = new Vector2 (1, 1);
		}
		yield return new WaitForSeconds (3f);
		GameObject.Find ("numb").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("freezer").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("open").transform.localScale = new Vector2 (1, 1);
		yield return new WaitForSeconds (1f);
		GameObject.Find ("smoke_p").GetComponent <ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (.2f);
		// bar moves to (-3.32, -1.3) with an overshooting ease; the whole coroutine takes 0.5 + 1
		// + 5 + 3 + 1 + 0.2 + 1 + 2.5 = 14.2 seconds before next is enabled.
		iTween.MoveTo (GameObject.Find ("bar"),iTween.Hash("x",-3.32f,"y",-1.3f,"time",1f,"easeType",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("task_s").GetComponent<AudioSource> ().Play();
		GameObject.Find ("close_btn").transform.localScale = new Vector2 (0, 0);
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("next").GetComponent <tk2dButton> ().enabled = true;
		GameObject.Find ("next").GetComponent <SpriteRenderer> ().enabled = true;
	}
	/// <summary>
	/// Loads the next scene by build index, the same way filling does.
	/// </summary>
	void next(){
		Application.LoadLevel (Application.loadedLevel+1);
	} 

	void Update () {
		
	}
}
