/*
 * Lets the player drag the object it sits on, and for the joystick turns horizontal drags into
 * tweens of the stand: to x 3.42 when dragged right of 0, to -3.39 when left, at speed 3.
 * Releasing snaps the object back to its start position and pauses the stand. Down, move and up
 * events are raised for any subscribers after each handler's own work.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]

public class MiniGameDrag : MonoBehaviour {

    private Vector3 screenPoint;
    private Vector3 offset;
	public Vector3 my_position;
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    void Start()
    {
        // Captured once at start and restored on every release.
        my_position = this.transform.localPosition;
    }
    void OnMouseDown()
    {
        // Keeps the gap between the grab point and the object, so the object doesn't jump to the
        // pointer.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        if (this.transform.name == "joystick")
        {

            // The joystick moves only while world x is strictly between -0.4 and 0.4, with 0
            // counting as left. Outside that band it stays at its last spot and the stand keeps
            // its current tween.
            if (curPosition.x > 0)
            {
                if (curPosition.x < 0.4f)
                {
					Debug.Log("joystick right ...");
                    // Height and depth are pinned, so only x follows the pointer.
                    gameObject.transform.position = new Vector3(curPosition.x,-2.531555f, 0);
                    tab_rightbtn();

                }
            }
            else
            {
                if (curPosition.x > -0.4f)
                {
					Debug.Log("joystick  left...");
                    gameObject.transform.position = new Vector3(curPosition.x,-2.531555f, 0);
                    tab_leftbtn();
                }

            }

        }
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

    }
    void tab_rightbtn()
    {
        iTween.MoveTo(GameObject.Find("stand"), iTween.Hash("x", 3.42f, "speed", 3f, "easetype", iTween.EaseType.linear));
        iTween.Resume(GameObject.Find("stand"));
    }
    void tab_leftbtn()
    {
        iTween.MoveTo(GameObject.Find("stand"), iTween.Hash("x", -3.39f, "speed", 3f, "easetype", iTween.EaseType.linear));
        iTween.Resume(GameObject.Find("stand"));
    }

    void OnMouseUp()
    {
        // Snaps back before pausing, so the joystick rests at its start while the stand stops
        // wherever it is.
        gameObject.transform.localPosition = my_position;
        if (this.transform.name == "joystick")
        {
            pause_leftbtn();
            pause_rightbtn();
        }
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
    /// <summary>
    /// Both pause helpers pause the same stand tween.
    /// </summary>
    void pause_leftbtn()
    {

        iTween.Pause(GameObject.Find("stand"));
    }
    void pause_rightbtn()
    {

        iTween.Pause(GameObject.Find("stand"));
    }
}
