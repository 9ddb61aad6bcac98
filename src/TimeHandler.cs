using UnityEngine;

public class TimeHandler : MonoBehaviour
{
	/// <summary>
	/// Fields are held for the inspector; nothing here counts them down.
	/// </summary>
	public float f_Seconds = 50.0f;
	public float f_Munites;
	public float f_Miliseconds;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
