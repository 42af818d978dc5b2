/*
 * Starts two endless iTween ping-pong loops: a bounce that lifts the object by a random 0.25 to
 * 0.35 units, and a quick sway in z rotation.
 */
using UnityEngine;

public class bouncyEffect : MonoBehaviour {

	// Use this for initialization
	public float bounceMax = 0.1f;

	void Start () {
		iTween.MoveAdd(gameObject,iTween.Hash("y",UnityEngine.Random.Range(0.25f,0.35f),"time",UnityEngine.Random.Range(0.35f,0.45f),"easetype",iTween.EaseType.easeInBounce,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(gameObject,iTween.Hash("z", gameObject.transform.localRotation.z+5,"time",0.2f,"easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
