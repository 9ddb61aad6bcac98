using UnityEngine;

/// <summary>
/// Slow three-second elastic stretch, wide and flat, looping.
/// </summary>
public class TSE : MonoBehaviour {

	// Use this for initialization
	void Start () {
	 
	 	 iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f,"y",0.74f, "time", 3f,"easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	 
	}
}
