/*
 * Rotates the object on a named axis through iTween after a short pause, then removes itself, and
 * tracks completion in a static flag.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	
	private float angle;
	private float time;
	private float speed;
	private string axis;
	/// <summary>
	/// This flag is static, so one flag covers every SlideEffect: the coroutine clears it and
	/// rotateDone sets it again.
	/// </summary>
	public static bool isSlideEffectDone=true;
	
	public SlideEffect(float angle,float time,float speed,string axis)
	{
		this.angle=angle;
		this.time=time;
		this.axis=axis;
		this.speed=speed;
	}
	
	void Start()
	{}
	
	IEnumerator slideEffect(float angle,float time,float speed,string axis)
	{
		isSlideEffectDone=false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(gameObject,iTween.Hash(axis,angle,"time",time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(time);
		Destroy(gameObject.GetComponent<SlideEffect>());
	}
	
	public static void rotateDone()
	{
		isSlideEffectDone=true;
	}
	
	~SlideEffect() {
		angle=0;
		speed=0;
		time=0;
		axis=null;
	}
	
	void Update () {
		
	}
}
