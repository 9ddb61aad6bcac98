/*
 * Scrolls the main texture horizontally by setting its offset each frame, and starts two named
 * particle systems drawn at sorting order 50. OnDisable restores the offset saved in Start,
 * because changes to sharedMaterial affect every renderer using it.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {

	public float speed;
	private Vector2 savedOffset;
	// Use this for initialization

	void Start () {
		
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find ("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("collision").GetComponent<ParticleSystem>().Play();

		GameObject.Find ("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem>().Play();
	}
	
	// Update is called once per frame
	void Update (){
	
		// Repeat keeps the fractional part; with speed 0.1 at time 12.5, x is 0.25.
		float x = Mathf.Repeat (Time.time * speed, 1);
		 Debug.Log ("X1 :"+x);
		Vector2 offset = new Vector2 (x, 0);
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offset);

	 
	}
	void OnDisable () {
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
