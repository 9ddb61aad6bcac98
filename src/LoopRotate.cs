using UnityEngine;

public class LoopRotate : MonoBehaviour {

    // Use this for initialization
    void Start () 
    {
        gameObject.transform.Rotate(Vector3.zero);
        // Spins to -1080 degrees (three turns) at constant speed, then restarts from the start
        // angle.
        iTween.RotateTo(gameObject, iTween.Hash 
        ("z",-1080f,
        "loopType",iTween.LoopType.loop,
        "speed", 45f,"easeType",iTween.EaseType.linear));
    }
	
    // Update is called once per frame
    void Update ()
    {
	
    }
}
