/*
 * Lets an item be dragged with the mouse and then springs it back. Start records its local
 * position, and OnMouseDown pauses its tweens, shrinks it, draws it on top and moves the arrow
 * through ItemSelection.downArrow. OnMouseDrag makes it follow the pointer, and OnMouseUp restores
 * its tweens, position and draw order. Each phase then raises its matching event for any
 * listeners.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class ItemSelectionDrag : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Local position captured in Start. OnMouseUp snaps the item back to it, so the item returns
	/// to its slot after every drag.
	/// </summary>
	public Vector3 my_position;
	//event delegates - for adding/removing methods to listen to these events
	public event System.Action ActionDownEvent;
	public event	System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;	
	// Use this for initialization
	void Start () {
		
		my_position = transform.localPosition;
	}
	
	void OnMouseDown()
	{
		// The offset between the object and the pointer's world point keeps the grab point under
		// the pointer while dragging.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		
			
		
		
		// Only the tags food, icecream, toy and cosmetic get the press effects; an object with any
		// other tag just raises ActionDownEvent.
		if( transform.tag == "food" )
		{
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector3(0.9f,0.9f,0f);
			GameObject.Find("ItemSelection").GetComponent<ItemSelection>().downArrow(4.048635f,-0.8738198f);
			// Sorting order 100 draws the held item above the others, and OnMouseUp sets it back
			// to 1.
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 100;
		}
		if( transform.tag == "icecream" )
		{
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector3(0.9f,0.9f,0f);
			GameObject.Find("ItemSelection").GetComponent<ItemSelection>().downArrow(4.048635f,-0.8738198f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 100;
		}
		if( transform.tag == "toy" )
		{
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector3(0.9f,0.9f,0f);
			GameObject.Find("ItemSelection").GetComponent<ItemSelection>().downArrow(4.048635f,-0.8738198f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 100;
		}

		if( transform.tag == "cosmetic" )
		{
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector3(0.9f,0.9f,0f);
			GameObject.Find("ItemSelection").GetComponent<ItemSelection>().downArrow(4.048635f,-0.8738198f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 100;
		}

		//make sure the delegate has at least one listener/method attached before invoking it.
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag()
	{
		Vector3 newPosition = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 trans = Camera.main.ScreenToWorldPoint(newPosition) + offset;
		// z is forced to 0 whatever depth the pointer conversion returns.
		gameObject.transform.position = new Vector3(trans.x,trans.y,0);
		
		//make sure the delegate has at least one listener/method attached before invoking it.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}

	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		if( transform.tag == "food" )
		{
			iTween.Resume(gameObject);
			gameObject.transform.localPosition =  my_position;
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 1;
		}
		if( transform.tag == "icecream" )
		{
			iTween.Resume(gameObject);
			gameObject.transform.localPosition =  my_position;
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 1;
		}
		if( transform.tag == "toy" )
		{
			iTween.Resume(gameObject);
			gameObject.transform.localPosition =  my_position;
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 1;
		}

		if( transform.tag == "cosmetic" )
		{
			iTween.Resume(gameObject);
			gameObject.transform.localPosition =  my_position;
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 1;
		}
		//make sure the delegate has at least one listener/method attached before invoking it.
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
