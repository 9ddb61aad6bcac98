using UnityEngine;

/// <summary>
/// Shrinks to 98 percent and back, a subtle breathing effect.
/// </summary>
public class SBE : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.98f,"y",0.98f, "time", .5f,"easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
