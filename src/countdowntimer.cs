/*
 * Counts down while the pausebtn button is enabled and shows the whole seconds; once the time
 * reaches zero it hides Label and calls MiniGame.timeCompleted.
 */
using UnityEngine;

public class countdowntimer : MonoBehaviour {
	public tk2dTextMesh text;
	/// <summary>
	/// Starting at 61 makes the first shown value 60.
	/// </summary>
	float timeRemaining = 61;

	public countdowntimer() {
		
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (GameObject.Find ("pausebtn").GetComponent<tk2dButton>().enabled == false){
			
		}else{
			timeRemaining -= Time.deltaTime;
			text.text = Mathf.Floor(timeRemaining).ToString();
			// Nothing stops the countdown, so while the button stays enabled this branch runs on
			// every later frame.
			if (timeRemaining <= 0) {
				GameObject.Find ("Label").GetComponent<tk2dTextMesh>().color =new Color(1,1,1,0);
				GameObject.Find ("MiniGame").GetComponent<MiniGame>().timeCompleted();
			}
		}

	}
	

}
