/*
 * Lets sprites be dragged with the mouse. On press it stores the gap between the object and the
 * cursor, and on drag it keeps that gap with z fixed at 0. Two kinds of object are handled: the
 * tag named "Tg" plus CashierCounter.counter, and any object tagged "item". If one is dragged into
 * its target rectangle while its GameManager flag is set, it snaps into place and loses the
 * components that let it be dragged, and CashierCounter is notified. Otherwise, on release it
 * returns to the local position recorded in Start. The three events fire after this built-in
 * handling.
 */
using UnityEngine;
using System;

/// <summary>
/// OnMouse messages need a collider, so one is added with this component.
/// </summary>
[RequireComponent (typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	/// <summary>
	/// Only its z is read and nothing here assigns it, so each cursor conversion uses depth 0.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Home position read back on release.
	/// </summary>
	public Vector3 my_position;

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	// Use this for initialization
	void Start () 
	{
		my_position = transform.localPosition;
	}

	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		// Only the tag whose name ends with the current counter reacts; with counter 2 that is
		// "Tg2".
		if (gameObject.transform.name == "Tg" + CashierCounter.counter) {
			iTween.Pause (gameObject);
			GameObject.Find ("CashierCounter").GetComponent<CashierCounter> ().downArrow (-1.240841f, -0.2f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 7;
		}
		if (gameObject.transform.tag == "item") {
			iTween.Pause (gameObject);
			gameObject.transform.localScale = new Vector3 (.9f, .9f, .0f);
			GameObject.Find ("CashierCounter").GetComponent<CashierCounter> ().downArrow (1.93083f, 1.099231f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 6;
		}
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	void OnMouseDrag()
	{
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint)+offset;
		gameObject.transform.position = new Vector3 (cursorPosition.x, cursorPosition.y, 0);

		if (gameObject.transform.name == "Tg" + CashierCounter.counter) {
			// The tag must lie strictly inside x -1.672 to -0.825 and y -1.154 to 0.025; for
			// example (-1.2, -0.5) snaps if rectTags is true.
			if (gameObject.transform.position.x > -1.672f) {
				if (gameObject.transform.position.y > -1.154f) {
					if (gameObject.transform.position.x < -0.825f) {
						if (gameObject.transform.position.y < 0.025f && GameManager.Instance.rectTags) {
							// Clearing the flag allows only one tag to be placed until something
							// sets it again.
							GameManager.Instance.rectTags = false;
							gameObject.transform.localPosition = new Vector2 (-1.202024f, 0.07968247f);
							GameObject.Find ("Tp" + CashierCounter.counter).transform.localPosition = new Vector2 (-0.0006066571f, 0.01075229f);
							// Destroy takes effect at the end of the frame, so the rest of this
							// method, including ActionMoveEvent, still runs.
							Destroy (gameObject.GetComponent<Drag> ());
							iTween.Stop (gameObject);
							Destroy (gameObject.GetComponent<ScaleBtnEffect> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							GameObject.Find ("CashierCounter").GetComponent<CashierCounter> ().packetD ();
						}
					}
				}
			}
		}
		if (gameObject.transform.tag == "item") {
			// The item target is x 1.02 to 2.95 and y 0.48 to 2.33, gated by rectPkts in the same
			// way.
			if (gameObject.transform.position.x > 1.02f) {
				if (gameObject.transform.position.y > 0.48f) {
					if (gameObject.transform.position.x < 2.95f) {
						if (gameObject.transform.position.y < 2.33f && GameManager.Instance.rectPkts) {
							GameManager.Instance.rectPkts = false;
							gameObject.transform.localPosition = new Vector2 (1.947651f, 1.24962f);
							Destroy (gameObject.GetComponent<Drag> ());
							iTween.Stop (gameObject);
							Destroy (gameObject.GetComponent<ScaleBtnEffect> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 4;
							GameObject.Find ("CashierCounter").GetComponent<CashierCounter> ().packts2M ();
						}
					}
				}
			}
		}
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	void OnMouseUp()
	{
		Cursor.visible = true;

		if (gameObject.transform.name == "Tg" + CashierCounter.counter) {
			iTween.Resume (gameObject);
			// Any release that did not hit a target returns the object to its Start position and
			// resumes its tween.
			gameObject.transform.localPosition = my_position;
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 7;
		}
		if (gameObject.transform.tag == "item") {
			iTween.Resume (gameObject);
			gameObject.transform.localPosition = my_position;
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 6;
		}
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
}
