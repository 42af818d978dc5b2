/// <summary>
/// Pulses the object endlessly, scaling it to 1.06 and back in half-second steps.
/// </summary>
public class PlayButtonTween : UnityEngine.MonoBehaviour {
	
	void Start () {
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new UnityEngine.Vector3(1.06f,1.06f,0), "time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
