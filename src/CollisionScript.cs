/*
 * Handles two kinds of trigger hits, chosen by the name of the object carrying the script. On the
 * object named "collider", 3D hits from shopping items are caught into the basket. Each of the
 * first four catches plays a voice clip and star particles, tweens the item into the basket and
 * asks ItemSelection to change its sprite. The fourth catch also hides popup and Thought and calls
 * comeNextBtn. On "cashcollider", a 2D hit from a note is taken only while MiniGame.cash is true.
 * The flag is then cleared, the note's value is added to the static nscore, and MiniGame.scorePlus
 * runs.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

 public class CollisionScript : MonoBehaviour
 {
 /// <summary>
 /// Catches this round, reset in Start; it only grows on hits from the five item tags, and catches
 /// past the fourth change nothing.
 /// </summary>
 public int counter;
 /// <summary>
 /// Static, so the cash total is shared by every instance; Start resets it, as cashBox.Start does
 /// for its own score, so each round pays only its own catches.
 /// </summary>
 public static int nscore;
 /// <summary>
 /// Holds the account balance as text, refreshed on each taken note; it does not hold nscore.
 /// </summary>
 public static string notescore;

 public float t;
    // Use this for initialization

	void Start () {

		t = 0;	
		// Set but never read.
		t = UnityEngine.Random.Range(1,6);
		counter = 0;
		nscore = 0;

	}

	void OnTriggerEnter(Collider other){

		// The same script can sit on several objects; only the one named "collider" reacts to 3D
		// hits.
		if (this.gameObject.name == "collider") {			

			if (other.tag == "food" || other.tag == "icecream" || other.tag == "toy" || other.tag == "cosmetic" || other.tag == "fruits") {
				// Hides the arrow by setting its alpha to 0 rather than disabling it.
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				other.gameObject.GetComponent<tk2dSprite> ().SortingOrder = 3;
				other.gameObject.transform.localPosition = new Vector2 (3.833147f, -0.9941739f);
				// Removing drag, collider and pulse components means the caught item can't be
				// picked up again or trigger a second catch; iTween.Stop halts any tween still
				// running on it.
				Destroy (other.GetComponent<ItemSelectionDrag> ());
				Destroy (other.GetComponent<BoxCollider> ());
				Destroy (other.gameObject.GetComponent<ScaleBtnEffect> ());
				iTween.Stop (other.gameObject);

				counter++;
				// For counter 1 to 4, exactly one pass of the loop matches, so the body runs once
				// per catch; for example the third catch matches only at i = 3.
				if (counter <= 4) {
					for (int i = 1; i <= 4; i++) {
						if (counter == i) {
							// Integer Random.Range excludes its maximum, so this picks voice1
							// through voice5.
							GameObject.Find ("voice" + UnityEngine.Random.Range (1, 6)).GetComponent<AudioSource> ().Play ();
							GameObject.Find ("star1").GetComponent<ParticleSystem> ().Play ();

							// Float Random.Range includes both ends, so each item lands at a
							// random spot with x in 3.363782–3.83 and y in -2.28 to -1.86, moving
							// there over 1.2 seconds.
							iTween.MoveTo (other.gameObject, iTween.Hash ("x", UnityEngine.Random.Range (3.363782f, 3.83f), "y", UnityEngine.Random.Range (-2.28f, -1.86f), "time", 1.2f, "easetype", iTween.EaseType.linear));

							other.gameObject.transform.parent = GameObject.Find("basket").transform;

							GameObject.Find ("ItemSelection").GetComponent<ItemSelection> ().changeSpriteId ();

							// The fourth catch ends the round.
							if (counter == 4) {

								GameObject.Find ("popup").GetComponent<tk2dSprite> ().SortingOrder = -3;
								GameObject.Find ("Thought").GetComponent<tk2dSprite> ().SortingOrder = -3;
								GameObject.Find ("ItemSelection").GetComponent<ItemSelection> ().comeNextBtn ();
							}
						}
					}
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other){

		Debug.Log ("check1");

		if (this.gameObject.name == "cashcollider" ) {
			Debug.Log ("check2");

			// Clearing cash right away means any later notes are ignored until the flag is set
			// true again.
			if (other.tag == "hintnote" && MiniGame.cash) {

				Debug.Log ("check");

				MiniGame.cash = false;

				Destroy (other.GetComponent<BoxCollider> ());
				other.transform.parent = GameObject.Find ("MiniGame").transform;
				other.gameObject.transform.localPosition = new Vector2 (-6.41f, -1.279244f);

				// Each note is identified by comparing it with the object found by its name:
				// hintnote1–3 are worth 100, hintnote4–6 are worth 10, and hintnote7–8 are worth
				// 50. For example, taking hintnote2 and later hintnote7 in one round gives nscore
				// 150.
				if (GameObject.Find ("hintnote1") == other.gameObject) {
					nscore = nscore + 100;
					Debug.Log ("1nscore value: " + nscore);
				}
				if (GameObject.Find ("hintnote2") == other.gameObject) {
					nscore = nscore + 100;
					Debug.Log ("2nscore value: " + nscore);
				}
				if (GameObject.Find ("hintnote3") == other.gameObject) {
					nscore = nscore + 100;
				}
				if (GameObject.Find ("hintnote4") == other.gameObject) {
					nscore = nscore + 10;
					Debug.Log ("4nscore value: " + nscore);
				}
				if (GameObject.Find ("hintnote5") == other.gameObject) {
					nscore = nscore + 10;
					Debug.Log ("5nscore value: " + nscore);
				}
				if (GameObject.Find ("hintnote6") == other.gameObject) {
					nscore = nscore + 10;
					Debug.Log ("6nscore value: " + nscore);
				}
				if (GameObject.Find ("hintnote7") == other.gameObject) {
					nscore = nscore + 50;
					Debug.Log ("7nscore value: " + nscore);
				}
				if (GameObject.Find ("hintnote8") == other.gameObject) {
					nscore = nscore + 50;
					Debug.Log ("8nscore value: " + nscore);
				}

				Debug.Log ("nscore is :" + nscore);

				Debug.Log ("Acount balnace is :" + GameManager.Instance.accountBalance);
				notescore = (GameManager.Instance.accountBalance).ToString();

				// scorePlus runs after nscore and notescore are updated, so it reads the new
				// values.
				GameObject.Find ("MiniGame").GetComponent<MiniGame> ().scorePlus ();
			}
		}
	}
	/// <summary>
	/// No script calls it; uses order -2 where the round end above uses -3.
	/// </summary>
	private void insideBasket()
	{
		Debug.Log("insideBasket");
		GameObject.Find("popup").GetComponent<tk2dSprite>().SortingOrder = -2;
		GameObject.Find("Thought").GetComponent<tk2dSprite>().SortingOrder = -2;
		GameObject.Find("ItemSelection").GetComponent<ItemSelection>().comeNextBtn();
	}

    // Update is called once per frame
    void Update () {

	}
}
