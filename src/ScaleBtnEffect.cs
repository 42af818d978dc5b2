/// <summary>
/// Loops the object's x and y scale toward 1.1 and back with an elastic ease.
/// </summary>
public class ScaleBtnEffect : UnityEngine.MonoBehaviour {

	// Use this for initialization
	void Start () {

			iTween.ScaleTo(gameObject, iTween.Hash("x",1.1f, "y",1.1f, "time",0.5f, "easetype",iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong));		
	}
}
