using UnityEngine;

public class ScrollScript : MonoBehaviour 
{
	/// <summary>
	/// Effective velocity is speed times direction per axis, so the default moves 3 units per
	/// second leftward.
	/// </summary>
	public Vector2 speed = new Vector2(3, 0);			// The speed and direction of the scroll
	public Vector2 direction = new Vector2(-1, 0);
	
	// Update is called once per frame
	void Update ()
	{
		Vector3 movement = new Vector3(
			speed.x * direction.x,
			speed.y * direction.y,
			0);
		
		movement *= Time.deltaTime;
		transform.Translate(movement);
		
	}
}
