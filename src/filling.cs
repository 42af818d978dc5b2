/*
 * Plays a three-pass filling animation for the button number in GameManager.Instance.btns, which
 * must be 1 to 4 for any object to change. Start shows that button and slides s1 into place. Each
 * later run of the PlayStageSequence coroutine moves s1 out and back, shrinks the button one step,
 * reveals the next numbered item and hides the fill. The private count field is the only state
 * kept between runs and picks which pass plays. After the third pass the object named next has its
 * button and renderer enabled, and next loads the following scene by build index.
 */
using UnityEngine;
using System.Collections;

public class filling : MonoBehaviour {

	/// <summary>
	/// Number of PlayStageSequence runs started so far; 1, 2 and 3 each select a pass, and any
	/// higher value makes a run do nothing.
	/// </summary>
	private int count;
	void Start () {

		// Only the button matching btns is scaled to full size; if btns is outside 1 to 4, none is
		// shown.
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

		// s1 slides linearly to x 1.82 over two seconds; only x is given, so its other axes are
		// left as they are.
		iTween.MoveTo (GameObject.Find ("s1"),iTween.Hash("x",1.82f,"time",2f,"easetype",iTween.EaseType.linear));
		// Drag and the shine effect are added here so the first pass finds them; later passes
		// re-enable the effect through GetComponent rather than adding it again.
		GameObject.Find ("s1").AddComponent <Drag>();
		GameObject.Find ("s1").AddComponent <_2dxFX_Shiny_Reflect>();

	}
	/// <summary>
	/// Public coroutine, so a caller has to start it with StartCoroutine. Each start advances count
	/// before a branch is chosen, so passes play in order 1, 2, 3. If it is started again before a
	/// pass ends, the next pass runs alongside the one still playing.
	/// </summary>
	public IEnumerator PlayStageSequence(){
	
			count++;

		if (count == 1) {
			// Each wait after a tween matches that tween's time of one second, so the next step
			// begins once s1 has arrived.
			yield return new WaitForSeconds (.1f);
			iTween.MoveTo (GameObject.Find ("s1"), iTween.Hash ("x", 3.84f, "y", .44f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			// The chosen button shrinks to 0.8 on this pass, then to 0.6 and 0.4 on the next two,
			// while its fill sprite is shown at full size.
			if (GameManager.Instance.btns == 1) {
				GameObject.Find ("fill1").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("1"), iTween.Hash ("x", .8f, "y", .8f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 2) {
				GameObject.Find ("fill2").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("2"), iTween.Hash ("x", .8f, "y", .8f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 3) {
				GameObject.Find ("fill3").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("3"), iTween.Hash ("x", .8f, "y", .8f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 4) {
				GameObject.Find ("fill4").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("4"), iTween.Hash ("x", .8f, "y", .8f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			yield return new WaitForSeconds (.2f);
			// The second target x differs per pass (-2.23, -0.71, 0.52), so each pass delivers to
			// a new spot where the item numbered for that pass (1, 2 or 3) is revealed.
			iTween.MoveTo (GameObject.Find ("s1"), iTween.Hash ("x", -2.23f, "y", .84f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			if (GameManager.Instance.btns == 1) {
				GameObject.Find ("straw1").transform.localScale = new Vector2 (1, 1);
				// The fill shrinks to zero over 0.2 seconds and stays hidden until the next pass
				// sets it back to full size.
				iTween.ScaleTo (GameObject.Find ("fill1"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 2) {
				GameObject.Find ("bnana1").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("fill2"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 3) {
				GameObject.Find ("grapes1").transform.localScale = new Vector2 (1, 1);
					
				iTween.ScaleTo (GameObject.Find ("fill3"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 4) {
				GameObject.Find ("oranges1").transform.localScale = new Vector2 (1, 1);
				
				iTween.ScaleTo (GameObject.Find ("fill4"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			yield return new WaitForSeconds (.5f);
			// Passes 1 and 2 return s1 to x 1.82, its starting spot, while pass 3 sends it to x 9
			// instead.
			iTween.MoveTo (GameObject.Find ("s1"), iTween.Hash ("x", 1.82f, "time", 1f, "easetype", iTween.EaseType.linear));

			yield return new WaitForSeconds (1f);
			// Adds another Drag component and turns the shine back on; a full pass of this branch
			// lasts 0.1 + 1 + 0.2 + 1 + 0.5 + 1 = 3.8 seconds.
			GameObject.Find ("s1").AddComponent <Drag>();
			GameObject.Find ("s1").GetComponent  <_2dxFX_Shiny_Reflect>().enabled = true;


		} else if (count == 2)  {
			yield return new WaitForSeconds (.1f);
			iTween.MoveTo (GameObject.Find ("s1"), iTween.Hash ("x", 3.84f, "y", .44f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			if (GameManager.Instance.btns == 1) {
				GameObject.Find ("fill1").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("1"), iTween.Hash ("x", .6f, "y", .6f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 2) {
				GameObject.Find ("fill2").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("2"), iTween.Hash ("x", .6f, "y", .6f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 3) {
				GameObject.Find ("fill3").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("3"), iTween.Hash ("x", .6f, "y", .6f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 4) {
				GameObject.Find ("fill4").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("4"), iTween.Hash ("x", .6f, "y", .6f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			yield return new WaitForSeconds (.2f);
			iTween.MoveTo (GameObject.Find ("s1"), iTween.Hash ("x", -0.71f, "y", .78f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			if (GameManager.Instance.btns == 1) {
				GameObject.Find ("straw2").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("fill1"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 2) {
				GameObject.Find ("bnana2").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("fill2"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 3) {
				GameObject.Find ("grapes2").transform.localScale = new Vector2 (1, 1);

				iTween.ScaleTo (GameObject.Find ("fill3"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 4) {
				GameObject.Find ("oranges2").transform.localScale = new Vector2 (1, 1);

				iTween.ScaleTo (GameObject.Find ("fill4"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			yield return new WaitForSeconds (.5f);
			iTween.MoveTo (GameObject.Find ("s1"), iTween.Hash ("x", 1.82f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("s1").AddComponent <Drag>();
			GameObject.Find ("s1").GetComponent  <_2dxFX_Shiny_Reflect>().enabled = true;


		} else if (count == 3){
			yield return new WaitForSeconds (.1f);
			iTween.MoveTo (GameObject.Find ("s1"), iTween.Hash ("x", 3.84f, "y", .44f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			if (GameManager.Instance.btns == 1) {
				GameObject.Find ("fill1").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("1"), iTween.Hash ("x", .4f, "y", .4f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 2) {
				GameObject.Find ("fill2").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("2"), iTween.Hash ("x", .4f, "y", .4f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 3) {
				GameObject.Find ("fill3").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("3"), iTween.Hash ("x", .4f, "y", .4f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 4) {
				GameObject.Find ("fill4").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("4"), iTween.Hash ("x", .4f, "y", .4f, "time", .5f, "easetype", iTween.EaseType.easeOutBack));
			}
			yield return new WaitForSeconds (.2f);
			iTween.MoveTo (GameObject.Find ("s1"), iTween.Hash ("x", 0.52f, "y", .72f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			if (GameManager.Instance.btns == 1) {
				GameObject.Find ("straw3").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("fill1"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 2) {
				GameObject.Find ("bnana3").transform.localScale = new Vector2 (1, 1);
				iTween.ScaleTo (GameObject.Find ("fill2"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 3) {
				GameObject.Find ("grapes3").transform.localScale = new Vector2 (1, 1);

				iTween.ScaleTo (GameObject.Find ("fill3"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			if (GameManager.Instance.btns == 4) {
				GameObject.Find ("oranges3").transform.localScale = new Vector2 (1, 1);

				iTween.ScaleTo (GameObject.Find ("fill4"), iTween.Hash ("x", 0f, "y", 0f, "time", .2f, "easetype", iTween.EaseType.easeOutBack));
			}
			yield return new WaitForSeconds (.5f);
			// On the last pass s1 moves off to x 9 and is not given Drag again.
			iTween.MoveTo (GameObject.Find ("s1"), iTween.Hash ("x", 9f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			// Finishing effects play first; 2.5 seconds later, 6.3 seconds into the pass, the next
			// object's button and sprite are enabled.
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play();
			GameObject.Find ("task_s").GetComponent<AudioSource> ().Play();

			yield return new WaitForSeconds (2.5f);
			GameObject.Find ("next").GetComponent <tk2dButton> ().enabled = true;
			GameObject.Find ("next").GetComponent <SpriteRenderer> ().enabled = true;
		}
	}
	/// <summary>
	/// Loads the scene whose build index is one past the current one.
	/// </summary>
	void next(){
		Application.LoadLevel (Application.loadedLevel+1);
	} 

	void Update () {

	}
}
