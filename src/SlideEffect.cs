using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour{
	/// <summary>
	/// Static, so one flag is shared by every SlideEffect in the scene.
	/// </summary>
	public static bool isSlideEffectDone = true;
	private float angle;
	private float time;
	private float speed;
	private string axis;
	
	/// <summary>
	/// Unity creates MonoBehaviours itself and does not pass these arguments, so these fields stay
	/// at defaults.
	/// </summary>
	public SlideEffect(float angle, float time, float speed, string axis){
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	
	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// No script starts it; a caller would run it as a coroutine and wait on
	/// isSlideEffectDone.
	/// </summary>
	IEnumerator slideEffect(float angle, float time, float speed, string axis){
		isSlideEffectDone = false;
		yield return new WaitForSeconds (.5f);
		iTween.RotateTo(this.gameObject, 
		                iTween.Hash(axis, angle,
		                            "time", time,
		                            "speed", speed,
		                            "onComplete","rotateDone",
		                            "onCompleteTarget", this.gameObject));
		yield return new WaitForSeconds(time);
		// The component removes itself after the rotation time so the effect runs once.
		Destroy(this.gameObject.GetComponent<SlideEffect>());
	}
	
	public static void rotateDone(){
		isSlideEffectDone = true;
	}

	~SlideEffect(){
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
