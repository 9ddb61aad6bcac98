/*
 * Bobs the object forever, tweening it 0.2 units below its start position (with z set to 0) and
 * back every half second.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		iTween.MoveTo(gameObject,
		              iTween.Hash("position",
		            	new Vector3(gameObject.transform.position.x,
						(gameObject.transform.position.y-0.2f),
						0),
						"easeType",
						iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}
}
