using UnityEngine;

/// <summary>
/// Nudges the object 0.2 units right and back forever with half-second legs.
/// </summary>
public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		iTween.MoveTo(gameObject,
		              iTween.Hash("position",
						new Vector3(gameObject.transform.position.x + 0.2f,
						gameObject.transform.position.y,
						0),
						"easeType",
						iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
