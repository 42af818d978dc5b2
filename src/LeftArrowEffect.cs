public class LeftArrowEffect : UnityEngine.MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Bounces 0.2 units right and back every 0.5 s around the start position, and z is forced
		// to 0.
		iTween.MoveTo(gameObject,iTween.Hash("position",new UnityEngine.Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y,0),"easeType",iTween.EaseType.easeOutSine,"time",0.5f,"loopType",iTween.LoopType.pingPong));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
