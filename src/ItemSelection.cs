/*
 * Runs the item-choosing scene. On start it hides all four item groups, fills the shared
 * GameManager.Instance.usedvalues list with distinct random numbers, then shows the group for
 * GameManager.Instance.selected_category and slides the basket and kid in. changeSpriteId sets the
 * thought bubble to a sprite named from the category and the next list entry, and 0.2 s later item
 * finds the scene object whose sprite matches and makes it draggable. ItemSelectionDrag calls back
 * into downArrow when such an object is pressed. Objects are looked up by name on each use, so
 * names such as Arrow, Thought, basket, Kid and food1 to food10 must exist in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Timers;

public class ItemSelection : MonoBehaviour
{
	/// <summary>
	/// Item group roots, one per category 1 to 4. Start hides all of them, and itemCategory shows
	/// only the selected one again.
	/// </summary>
	public GameObject Food,Icecream,Toy,Cosmetic;
	
	/// <summary>
	/// counter counts changeSpriteId calls and picks which usedvalues entry the bubble shows.
	/// </summary>
	int randomposition,counter;
	/// <summary>
	/// Redrawn as a whole number from 1 to 5 in Start and on every frame, because int Random.Range
	/// excludes its upper bound.
	/// </summary>
	public float t;
	/// <summary>
	/// Moves the object named Arrow to world point (pX, pY) and restarts it as a down-pointing
	/// arrow. It is first made fully transparent and its tweens are stopped, so it is not seen
	/// mid-move. Any DownArrowEffect or LeftArrowEffect is then removed before a new
	/// DownArrowEffect is added and alpha is set back to 1. Destroy takes effect at the end of the
	/// frame, so during this frame an old effect and the new one can both be attached.
	/// </summary>
	public void downArrow (float pX,float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position =  new Vector2(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}
	 
	void Start ()
	{                     
		t = 0;  
		t = UnityEngine.Random.Range (1, 6);
		Food.SetActive(false);
		Icecream.SetActive(false);
		Toy.SetActive(false);
		Cosmetic.SetActive(false);
		// Makes fifty draws of 1 to 10 and appends each value not yet in usedvalues, so the list
		// holds distinct values in first-drawn order. For example, draws 4, 9, 4, 2 add 4, 9, 2.
		// Entries already in the shared list count in the Contains check, and fifty draws do not
		// guarantee that all ten values appear.
		for (int i = 1; i <= 50; i++) 
		{
			randomposition = UnityEngine.Random.Range(1,11);
										
			if (!GameManager.Instance.usedvalues.Contains (randomposition) && randomposition<=10) {
				GameManager.Instance.usedvalues.Add(randomposition);
			}
		}	
		// changeSpriteId runs after itemCategory has activated the selected group. item, which it
		// schedules, looks objects up with GameObject.Find, and that returns only active objects.
		itemCategory();
		changeSpriteId();		
	}

	/// <summary>
	/// Shows the item group for selected_category 1 to 4 and tweens basket and Kid to fixed local
	/// positions with a 1 s spring ease; any other value shows and moves nothing. When Kid's tween
	/// ends, iTween sends the message dialog to this GameObject.
	/// </summary>
	void itemCategory()
	{
		if( GameManager.Instance.selected_category == 1 ) 
		{
			Food.SetActive(true); 
			iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x", 3.56598f, "y",  - 2.092923f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
			iTween.MoveTo(GameObject.Find("Kid"),iTween.Hash("x", -3.96f, "y",  - 1.833851f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "dialog", "oncompletetarget", this.gameObject));
		}

		if(GameManager.Instance.selected_category == 2 )
		{
			Icecream.SetActive(true);
			iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", 3.56598f, "y", -2.092923f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
			iTween.MoveTo (GameObject.Find ("Kid"), iTween.Hash ("x", -3.96f, "y", -1.833851f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "dialog", "oncompletetarget", this.gameObject));
		}

		if(GameManager.Instance.selected_category == 3 )
		{
			Toy.SetActive(true);
			iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", 3.56598f, "y", -2.092923f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
			iTween.MoveTo (GameObject.Find ("Kid"), iTween.Hash ("x", -3.96f, "y", -1.833851f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "dialog", "oncompletetarget", this.gameObject));
		}

		if(GameManager.Instance.selected_category == 4 )
		{
			Cosmetic.SetActive(true);
			iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", 3.56598f, "y", -2.092923f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
			iTween.MoveTo (GameObject.Find ("Kid"), iTween.Hash ("x", -3.96f, "y", -1.833851f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "dialog", "oncompletetarget", this.gameObject));
		}
	}

	/// <summary>
	/// Advances counter and sets the Thought sprite to the name made from the category prefix
	/// (food, icecream, toy or cosmetic) plus usedvalues[counter - 1]. For example, category 2 on
	/// the third call with usedvalues[2] = 7 gives icecream7. Calls after the fourth leave the
	/// sprite unchanged, but item is still scheduled every time.
	/// </summary>
	public void changeSpriteId()
	{
		Debug.Log("changeSpriteId  :");
		counter++;
		if(GameManager.Instance.selected_category == 1)
		{
			if(counter==1)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("food"+GameManager.Instance.usedvalues[0]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[0]);
			}
			if(counter==2)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("food"+GameManager.Instance.usedvalues[1]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[1]);
			}
			if(counter==3)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("food"+GameManager.Instance.usedvalues[2]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[2]);
			}
			if(counter==4)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("food"+GameManager.Instance.usedvalues[3]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[3]);
			}
		}
		
		if(GameManager.Instance.selected_category == 2)
		{
			if(counter==1)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("icecream"+GameManager.Instance.usedvalues[0]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[0]);
			}
			if(counter==2)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("icecream"+GameManager.Instance.usedvalues[1]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[1]);
			}
			if(counter==3)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("icecream"+GameManager.Instance.usedvalues[2]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[2]);
			}
			if(counter==4)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("icecream"+GameManager.Instance.usedvalues[3]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[3]);
			}
		}

		// For toys, a bubble already showing sprite id 22 only logs. After each new sprite is set,
		// id 22 also scales the bubble to 0.63 by 0.94 over 0.1 s with a linear ease.
		if(GameManager.Instance.selected_category == 3)
		{
			if(GameObject.Find("Thought").GetComponent<tk2dSprite>().spriteId == 22)
			{
					Debug.Log("brush");				
			}

			if(counter==1)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("toy"+GameManager.Instance.usedvalues[0]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[0]);
				if(GameObject.Find("Thought").GetComponent<tk2dSprite>().spriteId == 22)
				{
					iTween.ScaleTo(GameObject.Find("Thought"),iTween.Hash("x",0.63f,"y",0.94f,"time",0.1f,"easetype",iTween.EaseType.linear));
					Debug.Log(GameObject.Find("Thought").GetComponent<tk2dSprite>().spriteId);
				}
			}
			if(counter==2)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("toy"+GameManager.Instance.usedvalues[1]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[1]);
				if(GameObject.Find("Thought").GetComponent<tk2dSprite>().spriteId == 22)
				{
					iTween.ScaleTo(GameObject.Find("Thought"),iTween.Hash("x",0.63f,"y",0.94f,"time",0.1f,"easetype",iTween.EaseType.linear));
					Debug.Log(GameObject.Find("Thought").GetComponent<tk2dSprite>().spriteId);

				}
			}
			if(counter==3)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("toy"+GameManager.Instance.usedvalues[2]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[2]);
				if(GameObject.Find("Thought").GetComponent<tk2dSprite>().spriteId == 22)
				{
					iTween.ScaleTo(GameObject.Find("Thought"),iTween.Hash("x",0.63f,"y",0.94f,"time",0.1f,"easetype",iTween.EaseType.linear));
					Debug.Log(GameObject.Find("Thought").GetComponent<tk2dSprite>().spriteId);
				}
			}
			if(counter==4)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("toy"+GameManager.Instance.usedvalues[3]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[3]);
				if(GameObject.Find("Thought").GetComponent<tk2dSprite>().spriteId == 22)
				{
					iTween.ScaleTo(GameObject.Find("Thought"),iTween.Hash("x",0.63f,"y",0.94f,"time",0.1f,"easetype",iTween.EaseType.linear));
					Debug.Log(GameObject.Find("Thought").GetComponent<tk2dSprite>().spriteId);
				}
			}
		}

		if(GameManager.Instance.selected_category == 4)
		{
			if(counter==1)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cosmetic"+GameManager.Instance.usedvalues[0]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[0]);
			}
			if(counter==2)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cosmetic"+GameManager.Instance.usedvalues[1]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[1]);
			}
			if(counter==3)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cosmetic"+GameManager.Instance.usedvalues[2]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[2]);
			}
			if(counter==4)
			{
				GameObject.Find("Thought").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Thought").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cosmetic"+GameManager.Instance.usedvalues[3]));
				Debug.Log("counter 1 value is"+GameManager.Instance.usedvalues[3]);
			}
		}
		// Invoke finds the method by its name string, so renaming item stops this call without a
		// compile error.
		Invoke("item",0.2f);
	}

	/// <summary>
	/// Compares the Thought sprite id with the sprite of each object named prefix plus 1 to 10 for
	/// the selected category. Every match gets ItemSelectionDrag and ScaleBtnEffect added, so only
	/// the item shown in the bubble becomes draggable.
	/// </summary>
	public void item()
	{
		Debug.Log("item  :");
		if(GameManager.Instance.selected_category == 1 )
		{
			Debug.Log("item  inside:");
			for(int i=1;i<=10;i++)
			{
				// Sprite ids are compared, not object names, so any of the ten objects that shares
				// the bubble's sprite counts as a match.
				if (GameObject.Find ("Thought").GetComponent<tk2dSprite>().spriteId.Equals (GameObject.Find ("food"+i).GetComponent<tk2dSprite>().spriteId)) 
				{
					GameObject.Find ("food"+i).AddComponent<ItemSelectionDrag>();

					GameObject.Find ("food"+i).AddComponent<ScaleBtnEffect>();
					
					
				}
			}
			
		}
		
		if(GameManager.Instance.selected_category == 2)
		{
			for(int i=1;i<=10;i++)
			{
				if (GameObject.Find ("Thought").GetComponent<tk2dSprite>().spriteId.Equals (GameObject.Find ("icecream"+i).GetComponent<tk2dSprite>().spriteId)) 
				{
					GameObject.Find ("icecream"+i).AddComponent<ItemSelectionDrag>();

					GameObject.Find ("icecream"+i).AddComponent<ScaleBtnEffect>();
					
					
				}
			}
		}

		
		if(GameManager.Instance.selected_category == 3)
		{
			for(int i=1;i<=10;i++)
			{
				if (GameObject.Find ("Thought").GetComponent<tk2dSprite>().spriteId.Equals (GameObject.Find ("toy"+i).GetComponent<tk2dSprite>().spriteId)) 
				{
					GameObject.Find ("toy"+i).AddComponent<ItemSelectionDrag>();

					GameObject.Find ("toy"+i).AddComponent<ScaleBtnEffect>();
					
					
				}
			}
		}

		
		if(GameManager.Instance.selected_category == 4)
		{
			for(int i=1;i<=10;i++)
			{
				if (GameObject.Find ("Thought").GetComponent<tk2dSprite>().spriteId.Equals (GameObject.Find ("cosmetic"+i).GetComponent<tk2dSprite>().spriteId)) 
				{
					GameObject.Find ("cosmetic"+i).AddComponent<ItemSelectionDrag>();
	
					GameObject.Find ("cosmetic"+i).AddComponent<ScaleBtnEffect>();

				}
			}
		}
	}
	
	/// <summary>
	/// Tweens nextbtn to (4.0809, 1.4) over 1 s. There is no islocal flag here, so unlike the
	/// basket and kid tweens the target is in world space.
	/// </summary>
	public void comeNextBtn()
	{
		Debug.Log("comeNextBtn  :");
		iTween.MoveTo (GameObject.Find ("nextbtn"), iTween.Hash ("x", 4.0809f, "y", 1.4f, "time", 1f, "easetype", iTween.EaseType.spring));
	}
	
	/// <summary>
	/// Loads the scene at build index 9.
	/// </summary>
	void tab_OnNextForLevel9()
	{
		Debug.Log("tab_OnNextForLevel9  :");
		Application.LoadLevel (9);
	}
	void Update()
	{
		t = UnityEngine.Random.Range(1, 6);
	}
}
