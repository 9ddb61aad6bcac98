using UnityEngine;

public class Rotation : MonoBehaviour {

    // Use this for initialization
    void Start () 
    {
        // Turns slightly then spins toward -15000 degrees once, about 41 turns, with no loop.
        gameObject.transform.Rotate(new Vector3(0,0,5));
        iTween.RotateTo(gameObject, iTween.Hash 
        ("z",-15000f,
        "speed",20f,"easeType",iTween.EaseType.linear));
    }
	
    // Update is called once per frame
    void Update ()
    {
	
    }
}
