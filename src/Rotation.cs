public class Rotation : UnityEngine.MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		// Adds a 5° nudge first, then spins toward -15000° at constant speed, about 41 full turns.
		gameObject.transform.Rotate (new UnityEngine.Vector3(0,0,5));
		iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,"speed",80f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
