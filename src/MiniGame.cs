/*
 * Runs a mini game where a joystick drags a stand sideways, a down button sends a picker rod down
 * and back up, and a hint note whose matching note comes within 0.3 units of it is hooked onto the
 * picker. A second down press drops the hooked note under 2D physics for half a second, then
 * parents it to MiniGame. The fields counter, flag, pick and name carry this cycle between button
 * taps, Update and iTween completion callbacks. Pause, resume and timeCompleted freeze or restore
 * the same set of buttons, tweens and joystick components.
 */
using UnityEngine;

public class MiniGame : MonoBehaviour
{
    /// <summary>
    /// Counts down-button presses within one cycle: at 1 the rod goes down, and at 2 a drop is
    /// tried and the count returns to 0.
    /// </summary>
    public int counter = 0;
	public int pick=0;
    /// <summary>
    /// Lets Update hook at most one note per descent. It is cleared when a note is hooked and set
    /// again by every down press.
    /// </summary>
    public bool flag = true;
    bool downOn;
    public static bool cash = false;
    /// <summary>
    /// Name of the object hanging from the picker. The string "null" means nothing is held.
    /// </summary>
    public string name = "null";
    public tk2dTextMesh acountBalance;
    public float t = 0f;
    /// <summary>
    /// Puts every per-round field back to its start value, then hides the notes, pause menu,
    /// down-button highlight and lobg by setting alpha to zero.
    /// </summary>
    void Start()
    {
		t = 0f;
		t = Random.Range(1,6);

		counter=0;
		pick=0;
		flag = true;
		// The static is reset here as well because static values keep their value when
		// Application.LoadLevel reloads the scene.
		cash = false;
		name="null";

        iTween.ScaleTo(GameObject.Find("joystick"), iTween.Hash("x", 0.6f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        // Notes 1 to 8 are hidden, and only indices 1 to 3 also have pause menu items.
        for (int i = 1; i <= 8; i++)
        {
            GameObject.Find("note" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            if (i <= 3)
            {
                GameObject.Find("db" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                GameObject.Find("dbtext" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            }
        }
        GameObject.Find("downbtn").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("lobg").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        // MiniGameDrag requires a BoxCollider, so adding it also supplies the collider its mouse
        // events need.
        GameObject.Find("joystick").AddComponent<MiniGameDrag>();

    }

    void home_btn()
    {
        Debug.Log("home_btn  :");
        Application.LoadLevel(1);

    }

    /// <summary>
    /// Freezes play: buttons and their tweens stop, the picker rod halts, the joystick loses its drag
    /// and collider, and the three pause menu items db1 to db3 appear.
    /// </summary>
    void tap_pausebtn()
    {
        GameObject.Find("pausebtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("pausebtn"));
        // Remembered so that resume only re-enables the down button if it was usable at the pause.
        // It is off while the rod travels, between the first press and onBtn.
        downOn = GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled;
        GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("downbtn"));
        iTween.Pause(GameObject.Find("pickerrod"));
        GameObject.Find("homebtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("homebtn"));
        // Destroying the collider as well stops mouse events on the joystick. Resume re-adds
        // MiniGameDrag, and its RequireComponent brings back a BoxCollider.
        Destroy(GameObject.Find("joystick").GetComponent<MiniGameDrag>());
        Destroy(GameObject.Find("joystick").GetComponent<BoxCollider>());
        iTween.Pause(GameObject.Find("joystick"));
        GameObject.Find("lobg").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("db" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("dbtext" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            // The scale effect is added only on the first pause, so repeated pauses don't stack
            // copies.
            if (GameObject.Find("db" + i).GetComponent<ScaleBtnEffect>() == null)
                GameObject.Find("db" + i).AddComponent<ScaleBtnEffect>();
            iTween.Resume(GameObject.Find("db" + i));
            GameObject.Find("db" + i).GetComponent<tk2dButton>().enabled = true;
        }

    }

    
    /// <summary>
    /// The game UI is restored for every choice before num is checked: 1 loads scene 1, 2 only
    /// resumes, 3 loads scene 6, and any other value also just resumes. The down button comes back
    /// only if it was on at the pause; a halted rod moves on and re-enables it when it is back up.
    /// </summary>
    void tap_PauseListMenu(int num)
    {
        GameObject.Find("pausebtn").GetComponent<tk2dButton>().enabled = true; iTween.Resume(GameObject.Find("pausebtn"));
        GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled = downOn; if (downOn) iTween.Resume(GameObject.Find("downbtn"));
        iTween.Resume(GameObject.Find("pickerrod"));
        GameObject.Find("homebtn").GetComponent<tk2dButton>().enabled = true; iTween.Resume(GameObject.Find("homebtn"));
        GameObject.Find("joystick").AddComponent<MiniGameDrag>(); iTween.Resume(GameObject.Find("joystick"));

        // Hides the menu again and pauses its buttons' tweens, so the invisible items can't be
        // tapped.
        GameObject.Find("lobg").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("db" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("dbtext" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("db" + i).GetComponent<tk2dButton>().enabled = false; iTween.Pause(GameObject.Find("db" + i));
        }


        if (num == 1)
        {
            Application.LoadLevel(1);
        }
        if (num == 2)
        {
            Debug.Log("Resume");
        }
		if (num == 3)
		{
			Application.LoadLevel(6);
		}
    }

    /// <summary>
    /// Release only clears the highlight. The rod and counter are driven by the press alone.
    /// </summary>
    void tap_pushUpBtn()
    {
        GameObject.Find("downbtn").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
    }

    void tap_pushDownBtn()
    {
        // Presses alternate: counter 1 lowers the rod, and counter 2 handles a drop. Every press
        // also sets flag, so the next descent can hook a note.
        counter += 1;
        flag = true;
        GameObject.Find("downbtn").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        Debug.Log("counter value : " + counter);
        if (counter == 1)
        {
            GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled = false; iTween.Pause(GameObject.Find("downbtn"));
            // The rod descends to local y -0.95 in 1 s, then goUpward raises it to 0.18 in 0.5 s.
            // A trip that hooks nothing therefore takes 1.5 s before onBtn re-enables the button.
            iTween.MoveTo(GameObject.Find("pickerrod"), iTween.Hash("y", -0.95f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "goUpward", "oncompletetarget", gameObject));

        }

        if (counter == 2)
        {
            counter = 0;
            // pick is also set by onBtn after an empty trip, so it is the name check that shows a
            // note is actually held.
            if (name != "null" && pick == 1)
            {
                // Reads the picker's ninth child, where Update put the hooked note, and gives it a
                // body and a collider so it falls.
                name = GameObject.Find("picker").transform.GetChild(8).transform.name;
                GameObject.Find(name).AddComponent<Rigidbody2D>();
                GameObject.Find(name).AddComponent<BoxCollider2D>();
                cash = true;
                // makeChild freezes the note after 0.5 s of falling under gravity.
                Invoke("makeChild", 0.5f);
            }
            else
            {
                // Nothing is held, so the hold state is cleared and the next first press starts a
                // fresh trip.
                counter = 0;
                name = "null";
				pick = 0;
            }
        }
    }
    /// <summary>
    /// Removes the physics parts so the note stays where it landed, and moves it under MiniGame so
    /// it no longer follows the picker. Only after these lookups does it clear name, then onBtn
    /// hands the down button back.
    /// </summary>
    void makeChild()
    {
		Destroy(GameObject.Find(name).GetComponent<Rigidbody2D>());
		Destroy(GameObject.Find(name).GetComponent<BoxCollider2D>());
        Debug.Log("name :" + name);
		GameObject.Find(name).transform.parent = GameObject.Find("MiniGame").transform;
        name = "null";
        onBtn();
    }
    /// <summary>
    /// Also called from Update when a note is hooked.
    /// </summary>
    public void goUpward()
    {

        iTween.MoveTo(GameObject.Find("pickerrod"), iTween.Hash("y", 0.18f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "onBtn", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Runs at the end of each rod trip and after makeChild. It marks pick and re-enables the down
    /// button.
    /// </summary>
    void onBtn()
    {
        pick = 1;
        GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled = true;
        iTween.Resume(GameObject.Find("downbtn"));
    }

    public void scorePlus()
    {
        // Random.Range with ints excludes the upper bound, so one of voice1 to voice5 plays.
        GameObject.Find("voice" + Random.Range(1, 6)).GetComponent<AudioSource>().Play();
        GameObject.Find("pa3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("pa4").GetComponent<ParticleSystem>().Play();
        // Shows the running score from CollisionScript.nscore followed by a dollar sign.
        acountBalance.text = CollisionScript.nscore + "$";
        Debug.Log("nscore : " + CollisionScript.nscore);
    }
    public void timeCompleted()
    {

        // Banks the round's score into GameManager's balance before the controls are locked.
        GameManager.Instance.accountBalance=GameManager.Instance.accountBalance+CollisionScript.nscore;
        Debug.Log("GameManager.Instance.accountBalance : " + GameManager.Instance.accountBalance);
        GameObject.Find("ShineP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ShineP").GetComponent<AudioSource>().Play();
        GameObject.Find("pausebtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("pausebtn"));
        GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("downbtn"));
        GameObject.Find("homebtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("homebtn"));
        Destroy(GameObject.Find("joystick").GetComponent<MiniGameDrag>());
        Destroy(GameObject.Find("joystick").GetComponent<BoxCollider>());
        iTween.Pause(GameObject.Find("joystick"));
        // Snaps the joystick to a fixed local rest spot and pauses the stand, so a drag in
        // progress leaves nothing moving.
        GameObject.Find("joystick").transform.localPosition = new Vector2(-0.05808926f, 0.009999990f);
        iTween.Pause(GameObject.Find("stand"));
        // The success text slides to local y -0.27 over 3 s. When it arrives, home_btn runs and
        // loads scene 1.
        iTween.MoveTo(GameObject.Find("succcesstext"), iTween.Hash("y",-0.27f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "home_btn", "oncompletetarget", gameObject));
        Debug.Log("Your Prize Money Is Deposited In Your Bank Acount");

    }

    void Update()
    {
		t = Random.Range(1,6);
            // Each frame compares note i with hintnote i for i from 1 to 8. A match needs both
            // axes strictly within 0.3 units. For a hint at (1.0, 2.0), x must be in (0.7, 1.3)
            // and y in (1.7, 2.3).
            for (int i = 1; i <= 8; i++)
            {
                if (GameObject.Find("note" + i).name == "note" + i)
                {
                    if (GameObject.Find("note" + i).transform.position.x > GameObject.Find("hintnote" + i).transform.position.x-0.3f)
                    {
                        if (GameObject.Find("note" + i).transform.position.y > GameObject.Find("hintnote" + i).transform.position.y-0.3f)
                        {
                            if (GameObject.Find("note" + i).transform.position.x < GameObject.Find("hintnote" + i).transform.position.x+0.3f)
                            {
                                // flag makes only the first match per descent act. Without it, the
                                // same pair would trigger again every frame while it stays in
                                // range.
                                if (GameObject.Find("note" + i).transform.position.y < GameObject.Find("hintnote" + i).transform.position.y+0.3f && flag == true)
                                {
                            Debug.Log("safqewf");
                                    flag = false;
                                    pick = 1;
                                    // After reparenting, the hint note rides with the picker at a
                                    // fixed offset below it and is shown at full alpha.
                                    GameObject.Find("hintnote" + i).transform.parent = GameObject.Find("picker").transform;
                                    GameObject.Find("hintnote" + i).transform.localPosition = new Vector2(0.0007979572f,-0.5664592f);
                                    GameObject.Find("hintnote" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                                    // Records the hooked object's name for the second down press,
                                    // then starts the rod back up.
                                    name = GameObject.Find("picker").transform.GetChild(8).transform.name;
                                    GameObject.Find("MiniGame").GetComponent<MiniGame>().goUpward();
                                }
                            }
                        }
                    }
                }
            }
    }
}
