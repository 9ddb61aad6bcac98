using UnityEngine;

/// <summary>
/// Pulses width to 1.05 and back every half second.
/// </summary>
public class GBE : MonoBehaviour {

	// Use this for initialization
	void Start () {

		iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.05f, "time", .5f,"easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
