/*
 * Runs a Unity checkout scene in which items slide in one at a time, each is scanned, its price
 * tag is keyed on an on-screen calculator and added to a running bill, and then the tag and item
 * are dragged away before the next item arrives. Scene objects are looked up by name with
 * GameObject.Find on every use, and iTween "oncomplete" callbacks name methods on this same
 * GameObject, so the methods form a chain: packsM moves an item in, readerB arms the machine, read
 * and tag1M spawn the tag, calcultr_Alrt arms a key, tab_OnCalculator totals it, and packtsD or
 * packts2M hand off to secondPacketM, which calls packsM again. The static counter, cashsum,
 * remain, remaining, subtractsum and total are shared with other scripts, and Start resets them. A
 * second path opens the wallet, picks a note amount from the bill and steps through key presses
 * for that amount. Update watches subtractsum and remaining to run the closing animation.
 */
using System;
using System.Collections;
using UnityEngine;

public class CashierCounter : MonoBehaviour
{
	
	/// <summary>
	/// Most recent clone of the "Tag" template, which tag1M names Tg{counter}.
	/// </summary>
	public GameObject Tags;
	
	/// <summary>
	/// Most recent clone of the "tagprice" template, which tag1M names Tp{counter} and parents
	/// under the matching tag clone.
	/// </summary>
	public GameObject TagPrice;
	
	/// <summary>
	/// Number of the item currently at the counter. packsM increments it before each item, so item1
	/// to item4 use the values 1 to 4, and any value from 5 upward ends the round. All GameObject
	/// names such as "item", "Tg" and "Tp" are built from it.
	/// </summary>
	public static int counter;
	
	public tk2dTextMesh price;
	
	public tk2dTextMesh sum;
	
	public tk2dTextMesh remainamount;
	
	public tk2dTextMesh amount;
	
	public tk2dTextMesh TotalBil;
	
	/// <summary>
	/// Tag number for the current item. It selects the "tag"+n sprite and the c_button n key, and
	/// it is also the amount added to cashsum. Random.Range with int arguments excludes the
	/// maximum, so Start picks 3 to 8 and secondPacketM picks 1 to 8.
	/// </summary>
	public int randomtag;
	
	/// <summary>
	/// Running bill total. Each confirmed tag adds randomtag to it, so tags 5, 3, 7 and 2 give 17.
	/// Update can overwrite it with a negative value.
	/// </summary>
	public static int cashsum;
	
	/// <summary>
	/// Change owed: the chosen note amount (bof) minus cashsum, set in tab_Onwallet. For example,
	/// bof 20 with cashsum 17 gives 3.
	/// </summary>
	public static int remain;
	
	/// <summary>
	/// Set to 1 in Start. Update runs the closing slide-out once this drops to 0 or below.
	/// </summary>
	public static int remaining;
	
	public int j;
	
	/// <summary>
	/// Set in tab_Onwallet to cash modulo bof. For example, cash 50 with bof 20 gives 10.
	/// </summary>
	public static int total;
	
	/// <summary>
	/// Set to 1 in Start so that Update's first branch stays idle. Once it is 0 or less, Update
	/// replaces it with remain * val.
	/// </summary>
	public static int subtractsum;
	
	/// <summary>
	/// Number of plusbutton presses. It selects which item (item1 to item6) becomes draggable.
	/// </summary>
	public int cc;
	
	/// <summary>
	/// Note amount picked by tab_Onwallet: 5 to 45 in steps of 5. firstbutton, resetTensKeyScale
	/// and secondbutton use it to decide which calculator keys to switch off and on.
	/// </summary>
	public int bof;
	
	/// <summary>
	/// Index of the last item brought in by comeNextItem. It starts at 1, so the first call moves
	/// item2.
	/// </summary>
	public int itemno;
	
	/// <summary>
	/// Read by tab_Onwallet for total and for the TotalBil text. No shown code assigns it.
	/// </summary>
	public int cash;
	
	/// <summary>
	/// Gets a random whole number from 1 to 5 in Start and again on every frame in Update.
	/// </summary>
	public float t;
	
	/// <summary>
	/// Multiplier in Update: remain * -1 turns the change owed into a negative subtractsum.
	/// </summary>
	public int val = -1;
	
	/// <summary>
	/// One-shot guard for Update's subtractsum branch.
	/// </summary>
	public bool flag = true;
	
	/// <summary>
	/// One-shot guard for Update's remaining branch.
	/// </summary>
	public bool flag1 = true;
	
	/// <summary>
	/// Moves the shared "Arrow" sprite to the world point (pX, pY) and restarts its downward
	/// bounce.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		// Hides the arrow and stops its tweens before moving it, so it does not visibly jump
		// across the screen mid-animation.
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		iTween.Stop(GameObject.Find("Arrow"));
		// Strips any existing arrow effect of either kind so the newly added DownArrowEffect does
		// not compete with a left-pointing one.
		if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Start both sets up this instance and resets the shared statics. Static fields keep their
	/// values across Application.LoadLevel, so a retry would otherwise continue the last round's
	/// counter and total.
	/// </summary>
	private void Start()
	{
		GameObject.Find("etp").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		this.t = 0f;
		this.t = UnityEngine.Random.Range(1, 6);
		this.cc = 0;
		CashierCounter.subtractsum = 1;
		CashierCounter.remaining = 1;
		// counter must be 0 here because the packsM call below increments it to 1 before looking
		// up "item1".
		CashierCounter.counter = 0;
		CashierCounter.cashsum = 0;
		this.randomtag = UnityEngine.Random.Range(3, 9);
		this.itemno = 1;
		// Sprites are assigned before packsM starts moving item1, so the first item slides in
		// already showing its category artwork.
		this.setCategory();
		this.packsM();
		this.bof = 0;
		// For categories 2 and 3, tweens item1 to item4 to scale 1 over 0.1 s. The two loops are
		// identical apart from the category they test.
		for (int i = 1; i <= 4; i++)
		{
			if (GameManager.Instance.selected_category == 2)
			{
				iTween.ScaleTo(GameObject.Find("item" + i), iTween.Hash(new object[]
				{
					"x",
					1f,
					"y",
					1f,
					"time",
					0.1f,
					"easetype",
					iTween.EaseType.linear
				}));
			}
		}
		for (int j = 1; j <= 4; j++)
		{
			if (GameManager.Instance.selected_category == 3)
			{
				iTween.ScaleTo(GameObject.Find("item" + j), iTween.Hash(new object[]
				{
					"x",
					1f,
					"y",
					1f,
					"time",
					0.1f,
					"easetype",
					iTween.EaseType.linear
				}));
			}
		}
	}

	/// <summary>
	/// iTween callback when an item reaches the reader. It points the arrow at the machine and
	/// enables the Machine button.
	/// </summary>
	private void readerB()
	{
		this.downArrow(0.52f, -0.29f);
		GameObject.Find("Machine").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Disables the Machine button so the scan cannot be started twice, shows the reader ray, then
	/// hands off to tag1M.
	/// </summary>
	private void read()
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Machine").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ReaderRay").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		Debug.Log("Aya");
		this.StartCoroutine(this.tag1M());
	}

	/// <summary>
	/// After 0.4 s of visible ray, spawns the price tag for the current item and slides it up to
	/// the calculator.
	/// </summary>
	private IEnumerator tag1M()
	{
		yield return new WaitForSeconds(0.4f);
		Debug.Log("NaiAya");
		GameObject.Find("ReaderRay").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		Debug.Log(this.randomtag);
		// Changes the template "Tag" sprite itself, so the clone below copies the tag number for
		// this item.
		GameObject.Find("Tag").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tag").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tag" + this.randomtag));
		this.Tags = (UnityEngine.Object.Instantiate(GameObject.Find("Tag"), new Vector3(GameObject.Find("Tag").transform.localPosition.x, GameObject.Find("Tag").transform.localPosition.y), Quaternion.identity) as GameObject);
		// Names carry the counter so later callbacks can find this item's tag with
		// GameObject.Find("Tg"+counter) after Tags has been replaced.
		this.Tags.name = "Tg" + CashierCounter.counter;
		this.TagPrice = (UnityEngine.Object.Instantiate(GameObject.Find("tagprice"), new Vector3(GameObject.Find("tagprice").transform.localPosition.x, GameObject.Find("tagprice").transform.localPosition.y), Quaternion.identity) as GameObject);
		this.TagPrice.name = "Tp" + CashierCounter.counter;
		// Parents the price clone to the tag clone so that moving, rotating or dragging the tag
		// carries the price with it.
		GameObject.Find("Tp" + CashierCounter.counter).transform.parent = GameObject.Find("Tg" + CashierCounter.counter).transform;
		GameObject.Find("Tg" + CashierCounter.counter).transform.localPosition = new Vector2(0.5364139f, -0.5322878f);
		// Rises from y -0.5323 to -0.12 over 1 s, then calls calcultr_Alrt on this object.
		iTween.MoveTo(GameObject.Find("Tg" + CashierCounter.counter), iTween.Hash(new object[]
		{
			"x",
			0.5364139f,
			"y",
			-0.12f,
			"time",
			1f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"calcultr_Alrt",
			"oncompletetarget",
			base.gameObject
		}));
	}

	/// <summary>
	/// Shows the calculator prompt, draws tag and price above the calculator, and arms the key that
	/// matches the tag number.
	/// </summary>
	private void calcultr_Alrt()
	{
		GameObject.Find("etp").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("Tp" + CashierCounter.counter).GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("Tg" + CashierCounter.counter).GetComponent<tk2dSprite>().SortingOrder = 7;
		// The outer loop matches exactly one i when counter is between 1 and 8, so the body runs
		// at most once. For counter values outside that range, no key is armed.
		for (int i = 1; i <= 8; i++)
		{
			if (CashierCounter.counter == i)
			{
				Debug.Log("counter value is   :" + CashierCounter.counter);
				if (this.randomtag < 9)
				{
					for (int j = 1; j <= 8; j++)
					{
						// Routes presses of this key to tab_OnCalculator. For example, randomtag 6
						// arms "c_button6".
						GameObject.Find("c_button" + this.randomtag).GetComponent<tk2dButton>().TouchDown = "tab_OnCalculator";
					}
					GameObject.Find("c_button" + this.randomtag).GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("c_button" + this.randomtag).AddComponent<ScaleBtnEffect>();
				}
			}
		}
	}

	/// <summary>
	/// Handles calculator presses for the scanned tag. num 1 to 9 is the digit key and num 10 is
	/// the "c_button+" key. The digit branch always shows randomtag, whatever digit num carries.
	/// </summary>
	private IEnumerator tab_OnCalculator(int num)
	{
		if (num >= 1 & num <= 9)
		{
			Debug.Log(this.randomtag);
			// The key is disabled first so that a second tap during the waits below cannot
			// re-enter.
			GameObject.Find("c_button" + this.randomtag).GetComponent<tk2dButton>().enabled = false;
			this.sum.text = this.randomtag.ToString();
			yield return new WaitForSeconds(0.01f);
			// Removes the pulse and stops its tween. The wait that follows lets that settle, and
			// then the key's scale is reset, because stopping a tween leaves the key at whatever
			// size it had reached.
			UnityEngine.Object.Destroy(GameObject.Find("c_button" + this.randomtag).GetComponent<ScaleBtnEffect>());
			iTween.Stop(GameObject.Find("c_button" + this.randomtag));
			yield return new WaitForSeconds(0.2f);
			GameObject.Find("c_button" + this.randomtag).transform.localScale = new Vector3(1f, 1f, 0f);
			Debug.Log("Chal Chal b ja" + this.randomtag);
			// Arms the plus key as the next step after the digit.
			GameObject.Find("c_button+").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button+").AddComponent<ScaleBtnEffect>();
		}
		Debug.Log("num value is " + num);
		if (num == 10)
		{
			GameObject.Find("etp").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			Debug.Log("When tab On Equals");
			GameObject.Find("c_button+").GetComponent<tk2dButton>().enabled = false;
			UnityEngine.Object.Destroy(GameObject.Find("c_button+").GetComponent<ScaleBtnEffect>());
			iTween.Stop(GameObject.Find("c_button+"));
			yield return new WaitForSeconds(0.2f);
			GameObject.Find("c_button+").transform.localScale = new Vector3(1f, 1f, 0f);
			// This is where the tag price enters the bill. For example, cashsum 9 with randomtag 6
			// becomes 15.
			CashierCounter.cashsum = this.randomtag + CashierCounter.cashsum;
			this.sum.text = CashierCounter.cashsum.ToString();
			Debug.Log("cashsum :" + CashierCounter.cashsum);
			// j counts confirmed tags. No shown code reads it.
			this.j += 1;
			if (CashierCounter.counter == CashierCounter.counter)
			{
				Debug.Log("Drag On Item1");
				// The tag becomes draggable and pulses, and GameManager's rectTags flag is raised
				// for the drag target to act on.
				GameObject.Find("Tg" + CashierCounter.counter).AddComponent<Drag>();
				GameObject.Find("Tg" + CashierCounter.counter).AddComponent<ScaleBtnEffect>();
				GameManager.Instance.rectTags = true;
			}
		}
		yield break;
	}

	/// <summary>
	/// Resets the plus key and the digit keys 1 to 9 to scale 1. Key 0 is not included.
	/// </summary>
	private void abc()
	{
		GameObject.Find("c_button+").transform.localScale = new Vector3(1f, 1f, 0f);
		for (int i = 1; i <= 9; i++)
		{
			GameObject.Find("c_button" + i).transform.localScale = new Vector3(1f, 1f, 0f);
		}
	}

	/// <summary>
	/// Spins the current tag and sends it to the packet location in 0.4 s, then calls packtsD.
	/// </summary>
	public void packetD()
	{
		GameObject.Find("Tg" + CashierCounter.counter).transform.Rotate(new Vector3(0f, 0f, 5f));
		// A z target of -1000 at speed 2000 gives several turns while the 0.4 s move runs.
		iTween.RotateTo(GameObject.Find("Tg" + CashierCounter.counter), iTween.Hash(new object[]
		{
			"z",
			-1000f,
			"speed",
			2000f,
			"islocal",
			true,
			"easeType",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("Tg" + CashierCounter.counter), iTween.Hash(new object[]
		{
			"x",
			-1.070606f,
			"y",
			-0.6986848f,
			"time",
			0.4f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"packtsD",
			"oncompletetarget",
			base.gameObject
		}));
	}

	/// <summary>
	/// Attaches the tag to its item so the two move as one, draws them above earlier layers, points
	/// the arrow at the item, and makes the item draggable.
	/// </summary>
	private void packtsD()
	{
		// Tag and item share the same counter, so Tg3 is attached to item3.
		GameObject.Find("Tg" + CashierCounter.counter).transform.parent = GameObject.Find("item" + CashierCounter.counter).transform;
		GameObject.Find("Tp" + CashierCounter.counter).GetComponent<tk2dSprite>().SortingOrder = 11;
		GameObject.Find("Tg" + CashierCounter.counter).GetComponent<tk2dSprite>().SortingOrder = 12;
		this.downArrow(-1.243499f, -0.05059081f);
		GameObject.Find("item" + CashierCounter.counter).AddComponent<Drag>();
		Debug.Log(GameObject.Find("item"+ CashierCounter.counter));
		// Signals GameManager that packets may now be dragged.
		GameManager.Instance.rectPkts = true;
	}

	/// <summary>
	/// Shrinks the current item to 0.7 and lifts it to the top of the screen in 0.5 s, then calls
	/// packts2M.
	/// </summary>
	public void packetM()
	{
		iTween.ScaleTo(GameObject.Find("item" + CashierCounter.counter), iTween.Hash(new object[]
		{
			"x",
			0.7f,
			"y",
			0.7f,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("item" + CashierCounter.counter), iTween.Hash(new object[]
		{
			"x",
			-0.3651142f,
			"y",
			1.336541f,
			"time",
			0.5f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"packts2M",
			"oncompletetarget",
			base.gameObject
		}));
	}

	/// <summary>
	/// Plays a random voice and star effect, then bounces the item to a random resting spot and
	/// calls secondPacketM.
	/// </summary>
	public void packts2M()
	{
		// Random.Range(1, 6) on ints yields 1 to 5, so the scene needs voice1 to voice5 and sstar1
		// to sstar5.
		GameObject.Find("voice" + UnityEngine.Random.Range(1, 6)).GetComponent<AudioSource>().Play();
		GameObject.Find("sstar" + UnityEngine.Random.Range(1, 6)).GetComponent<ParticleSystem>().Play();
		// Orders item 3, price 4 and tag 5, so the attached tag stays drawn above its item in the
		// pile.
		GameObject.Find("item" + CashierCounter.counter).GetComponent<tk2dSprite>().SortingOrder = 3;
		GameObject.Find("Tp" + CashierCounter.counter).GetComponent<tk2dSprite>().SortingOrder = 4;
		GameObject.Find("Tg" + CashierCounter.counter).GetComponent<tk2dSprite>().SortingOrder = 5;
		// Float Random.Range includes both ends: x falls in 1.41 to 2.51 and y in -0.31 to 0.14,
		// in local space.
		iTween.MoveTo(GameObject.Find("item" + CashierCounter.counter), iTween.Hash(new object[]
		{
			"x",
			UnityEngine.Random.Range(1.411101f, 2.51f),
			"y",
			UnityEngine.Random.Range(-0.3133739f, 0.14f),
			"time",
			0.5f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.easeOutBounce,
			"oncomplete",
			"secondPacketM",
			"oncompletetarget",
			base.gameObject
		}));
	}

	/// <summary>
	/// Picks the next tag number (1 to 8) before packsM advances to the next item.
	/// </summary>
	private void secondPacketM()
	{
		this.randomtag = UnityEngine.Random.Range(1, 9);
		this.packsM();
	}

	/// <summary>
	/// Advances counter and either brings the next item to the reader or, after the fourth item,
	/// ends the round.
	/// </summary>
	public void packsM()
	{
		CashierCounter.counter++;
		Debug.Log("AS" + CashierCounter.counter);
		// Counter values 1 to 4 get the same 1 s move to (-1.19, -0.5) in world space, ending in
		// readerB.
		if (CashierCounter.counter == 1)
		{
			iTween.MoveTo(GameObject.Find("item" + CashierCounter.counter), iTween.Hash(new object[]
			{
				"x",
				-1.19f,
				"y",
				-0.5f,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"readerB",
				"oncompletetarget",
				base.gameObject
			}));
		}
		else if (CashierCounter.counter == 2)
		{
			iTween.MoveTo(GameObject.Find("item" + CashierCounter.counter), iTween.Hash(new object[]
			{
				"x",
				-1.19f,
				"y",
				-0.5f,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"readerB",
				"oncompletetarget",
				base.gameObject
			}));
		}
		else if (CashierCounter.counter == 3)
		{
			iTween.MoveTo(GameObject.Find("item" + CashierCounter.counter), iTween.Hash(new object[]
			{
				"x",
				-1.19f,
				"y",
				-0.5f,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"readerB",
				"oncompletetarget",
				base.gameObject
			}));
		}
		else if (CashierCounter.counter == 4)
		{
			iTween.MoveTo(GameObject.Find("item" + CashierCounter.counter), iTween.Hash(new object[]
			{
				"x",
				-1.19f,
				"y",
				-0.5f,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"readerB",
				"oncompletetarget",
				base.gameObject
			}));
		}
		else
		{
			// Reached when counter is 5 or more: shows an ad, springs in the home, rate and retry
			// buttons, plays the celebration effects and charges the bill.
			Debug.Log("end");
			TsAdsManager.ShowChartboost();
			iTween.MoveTo(GameObject.Find("lhomebtn"), iTween.Hash(new object[]
			{
				"x",
				-0.9843977f,
				"y",
				1.36f,
				"time",
				1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("ratebtn"), iTween.Hash(new object[]
			{
				"x",
				0.31f,
				"y",
				1.36f,
				"time",
				1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("retrybtn"), iTween.Hash(new object[]
			{
				"x",
				1.61f,
				"y",
				1.36f,
				"time",
				1f,
				"easetype",
				iTween.EaseType.spring
			}));
			GameObject.Find("pa3").GetComponent<AudioSource>().Play();
			GameObject.Find("pa3").GetComponent<ParticleSystem>().Play();
			GameObject.Find("pa4").GetComponent<ParticleSystem>().Play();
			Debug.Log("cashsum is " + CashierCounter.cashsum);
			// Takes the bill total for the round out of GameManager.Instance.cashBalance. This runs on
			// every call past the fourth item.
			GameManager.Instance.cashBalance -= CashierCounter.cashsum;
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}
	}

	/// <summary>
	/// Loads the scene at build index 0.
	/// </summary>
	private void lhome_btn()
	{
		Debug.Log("Tabbed Button is home_btn");
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Passes the rate request to TsAdsManager.
	/// </summary>
	private void rate_btn()
	{
		Debug.Log("Tabbed Button is rate_btn");
		TsAdsManager.RateUs();
	}

	/// <summary>
	/// Reloads the scene at build index 1. Start then resets the statics.
	/// </summary>
	private void retry_btn()
	{
		Debug.Log("Tabbed Button is retry_btn");
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Loads build index 1, the same scene as retry_btn.
	/// </summary>
	private void goHome()
	{
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Gives the four item slots the artwork for the selected category. Categories 1 to 4 use the
	/// prefixes fpack, ipack, tpack and cpack, followed by usedvalues[0] to usedvalues[3].
	/// </summary>
	private void setCategory()
	{
		// For example, category 2 with usedvalues[0] = 7 sets item1 to "ipack7". A category
		// outside 1 to 4 leaves the sprites unchanged. usedvalues needs at least four entries.
		if (GameManager.Instance.selected_category == 1)
		{
			GameObject.Find("item1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("fpack" + GameManager.Instance.usedvalues[0]));
			GameObject.Find("item2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("fpack" + GameManager.Instance.usedvalues[1]));
			GameObject.Find("item3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("fpack" + GameManager.Instance.usedvalues[2]));
			GameObject.Find("item4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("fpack" + GameManager.Instance.usedvalues[3]));
		}
		if (GameManager.Instance.selected_category == 2)
		{
			GameObject.Find("item1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ipack" + GameManager.Instance.usedvalues[0]));
			GameObject.Find("item2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ipack" + GameManager.Instance.usedvalues[1]));
			GameObject.Find("item3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ipack" + GameManager.Instance.usedvalues[2]));
			GameObject.Find("item4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ipack" + GameManager.Instance.usedvalues[3]));
		}
		if (GameManager.Instance.selected_category == 3)
		{
			GameObject.Find("item1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tpack" + GameManager.Instance.usedvalues[0]));
			GameObject.Find("item2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tpack" + GameManager.Instance.usedvalues[1]));
			GameObject.Find("item3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tpack" + GameManager.Instance.usedvalues[2]));
			GameObject.Find("item4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tpack" + GameManager.Instance.usedvalues[3]));
		}
		if (GameManager.Instance.selected_category == 4)
		{
			GameObject.Find("item1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cpack" + GameManager.Instance.usedvalues[0]));
			GameObject.Find("item2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cpack" + GameManager.Instance.usedvalues[1]));
			GameObject.Find("item3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cpack" + GameManager.Instance.usedvalues[2]));
			GameObject.Find("item4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cpack" + GameManager.Instance.usedvalues[3]));
		}
	}

	/// <summary>
	/// First step of entering a two-digit tag: runs only when randomtag is 10, turning off key 1
	/// and arming key 0 with sdigitbutton.
	/// </summary>
	private void fdigitbutton()
	{
		if (this.randomtag == 10)
		{
			GameObject.Find("c_button1").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button1"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button1").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button0").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button0").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button0").GetComponent<tk2dButton>().TouchDown = "sdigitbutton";
		}
	}

	/// <summary>
	/// Second digit: clears the sum and price displays and arms the plus key with plusbutton. The
	/// key 0 cleanup applies only to tag 10, but the plus key is armed in every case.
	/// </summary>
	private void sdigitbutton()
	{
		this.sum.text = string.Empty;
		this.price.text = string.Empty;
		if (this.randomtag == 10)
		{
			GameObject.Find("c_button0").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button0"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button0").AddComponent<ScaleBtnEffect>());
		}
		GameObject.Find("c_button+").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("c_button+").GetComponent<tk2dButton>().TouchDown = "plusbutton";
		GameObject.Find("c_button+").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Confirms the tag: disables the plus key, adds randomtag to cashsum, and makes the next item
	/// draggable.
	/// </summary>
	private void plusbutton()
	{
		GameObject.Find("c_button+").transform.localScale = new Vector2(1f, 1f);
		this.price.text = string.Empty;
		GameObject.Find("c_button+").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("c_button+"));
		UnityEngine.Object.Destroy(GameObject.Find("c_button+").AddComponent<ScaleBtnEffect>());
		// For example, cashsum 12 with randomtag 8 becomes 20, and sum shows "20".
		CashierCounter.cashsum = this.randomtag + CashierCounter.cashsum;
		this.sum.text = CashierCounter.cashsum.ToString();
		Debug.Log("cashsum :" + CashierCounter.cashsum);
		// cc picks the item: the first press unlocks item1 and the sixth unlocks item6. From the
		// seventh press on, no item is unlocked.
		this.cc += 1;
		if (this.cc == 1)
		{
			GameObject.Find("item1").AddComponent<ScaleBtnEffect>();
			GameObject.Find("item1").AddComponent<CashierCounterDrag>();
		}
		if (this.cc == 2)
		{
			this.price.text = string.Empty;
			this.sum.text = CashierCounter.cashsum.ToString();
			GameObject.Find("item2").AddComponent<ScaleBtnEffect>();
			GameObject.Find("item2").AddComponent<CashierCounterDrag>();
		}
		if (this.cc == 3)
		{
			Debug.Log("Drag On Item3");
			this.price.text = string.Empty;
			this.sum.text = CashierCounter.cashsum.ToString();
			GameObject.Find("item3").AddComponent<ScaleBtnEffect>();
			GameObject.Find("item3").AddComponent<CashierCounterDrag>();
		}
		if (this.cc == 4)
		{
			Debug.Log("Drag On Item4");
			this.price.text = string.Empty;
			this.sum.text = CashierCounter.cashsum.ToString();
			GameObject.Find("item4").AddComponent<ScaleBtnEffect>();
			GameObject.Find("item4").AddComponent<CashierCounterDrag>();
		}
		if (this.cc == 5)
		{
			Debug.Log("Drag On Item4");
			this.price.text = string.Empty;
			this.sum.text = CashierCounter.cashsum.ToString();
			GameObject.Find("item5").AddComponent<ScaleBtnEffect>();
			GameObject.Find("item5").AddComponent<CashierCounterDrag>();
		}
		if (this.cc == 6)
		{
			Debug.Log("Drag On Item4");
			this.price.text = string.Empty;
			this.sum.text = CashierCounter.cashsum.ToString();
			GameObject.Find("item6").AddComponent<ScaleBtnEffect>();
			GameObject.Find("item6").AddComponent<CashierCounterDrag>();
		}
	}

	/// <summary>
	/// Increments itemno and springs that item to (-0.4763, -2.37) after a 0.2 s delay.
	/// </summary>
	public void comeNextItem()
	{
		Debug.Log("comeNextItem");
		this.itemno++;
		iTween.MoveTo(GameObject.Find("item" + this.itemno), iTween.Hash(new object[]
		{
			"x",
			-0.4763f,
			"y",
			-2.37f,
			"time",
			1f,
			"delay",
			0.2f,
			"easetype",
			iTween.EaseType.spring
		}));
	}

	/// <summary>
	/// Makes the "Kid" object tappable and pulsing, which starts the payment path.
	/// </summary>
	public void comeWallet()
	{
		Debug.Log("comeWallet");
		GameObject.Find("Kid").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Kid").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Opens the wallet: springs close_wallet into view and arms it. It then removes Kid's button
	/// and collider so Kid cannot be tapped again.
	/// </summary>
	private void tab_Onkid()
	{
		Debug.Log("tab_Onkid");
		iTween.Stop(GameObject.Find("Kid"));
		UnityEngine.Object.Destroy(GameObject.Find("Kid").AddComponent<ScaleBtnEffect>());
		iTween.MoveTo(GameObject.Find("close_wallet"), iTween.Hash(new object[]
		{
			"x",
			1.72f,
			"y",
			-0.2474f,
			"time",
			0.1f,
			"easetype",
			iTween.EaseType.spring
		}));
		GameObject.Find("close_wallet").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("close_wallet").AddComponent<ScaleBtnEffect>();
		UnityEngine.Object.Destroy(GameObject.Find("Kid").GetComponent<tk2dButton>());
		UnityEngine.Object.Destroy(GameObject.Find("Kid").GetComponent<BoxCollider>());
		// Raises bag_front to order 50 so it covers sprites with lower order values.
		GameObject.Find("bag_front").GetComponent<tk2dSprite>().SortingOrder = 50;
	}

	/// <summary>
	/// Opens the wallet, reveals every note sprite, and picks the note amount from the bill. It
	/// shows that amount, sets bof, remain and total, and arms the first key to type.
	/// </summary>
	private void tab_Onwallet()
	{
		Debug.Log("tab_Onwallet");
		GameObject.Find("close_wallet").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("close_wallet"));
		UnityEngine.Object.Destroy(GameObject.Find("close_wallet").AddComponent<ScaleBtnEffect>());
		GameObject.Find("close_wallet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("close_wallet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("wallet"));
		// Every note sprite is made fully opaque here, whichever band matches below.
		GameObject.Find("w$").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$11").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$111").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$22").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$222").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$55").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$555").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$10").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$100").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$1000").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$20").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$200").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$2000").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$50").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$500").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("w$5000").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		// The bands are 5 wide (1–5, 6–10, …, 41–45) and do not overlap, so at most one runs. bof
		// is the band's upper end, and the armed key is its tens digit, or 5 for the 1–5 band. A
		// cashsum of 0, above 45, or negative matches no band and only updates TotalBil.
		if (CashierCounter.cashsum >= 1 && CashierCounter.cashsum <= 5)
		{
			this.amount.text = "Your Amount is 5";
			Debug.Log("Your Amount is 5");
			iTween.MoveTo(GameObject.Find("w$5"), iTween.Hash(new object[]
			{
				"x",
				1.425791f,
				"y",
				-0.08682036f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			GameObject.Find("w$5").transform.localPosition = new Vector2(1.483159f, 0.11f);
			// For example, cashsum 3 gives remain 2 and bof 5, and key 5 is the only key to press.
			CashierCounter.remain = 5 - CashierCounter.cashsum;
			this.bof = 5;
			Debug.Log("Your cash  inside is :" + this.cash);
			CashierCounter.total = this.cash % 5;
			Debug.Log("Your Total is :" + CashierCounter.total);
			GameObject.Find("c_button5").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button5").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button5").GetComponent<tk2dButton>().TouchDown = "firstbutton";
			Debug.Log("remain " + CashierCounter.remain);
		}
		// For example, cashsum 8 gives bof 10 and remain 2, and key 1 is armed first.
		if (CashierCounter.cashsum >= 6 && CashierCounter.cashsum <= 10)
		{
			Debug.Log("Your Amount is 10");
			this.amount.text = "Amount is 10";
			iTween.MoveTo(GameObject.Find("w$10"), iTween.Hash(new object[]
			{
				"x",
				1.425791f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			GameObject.Find("w$10").transform.localPosition = new Vector2(1.483159f, 0.11f);
			CashierCounter.remain = 10 - CashierCounter.cashsum;
			this.bof = 10;
			Debug.Log("Your cash  inside is :" + this.cash);
			CashierCounter.total = this.cash % 10;
			Debug.Log("Your Total is :" + CashierCounter.total);
			Debug.Log("remain " + CashierCounter.remain);
			GameObject.Find("c_button1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button1").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button1").GetComponent<tk2dButton>().TouchDown = "firstbutton";
		}
		// For example, cashsum 13 gives bof 15 and remain 2, and key 1 then key 5 are expected.
		if (CashierCounter.cashsum >= 11 && CashierCounter.cashsum <= 15)
		{
			Debug.Log("Your Amount is 15");
			this.amount.text = "Amount is 15";
			iTween.MoveTo(GameObject.Find("w$5"), iTween.Hash(new object[]
			{
				"x",
				1.425791f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$10"), iTween.Hash(new object[]
			{
				"x",
				1.884736f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			CashierCounter.remain = 15 - CashierCounter.cashsum;
			this.bof = 15;
			Debug.Log("Your cash  inside is :" + this.cash);
			CashierCounter.total = this.cash % 15;
			Debug.Log("Your Total is :" + CashierCounter.total);
			Debug.Log("remain " + CashierCounter.remain);
			GameObject.Find("c_button1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button1").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button1").GetComponent<tk2dButton>().TouchDown = "firstbutton";
		}
		// For example, cashsum 17 gives bof 20 and remain 3, and keys 2 then 0 are expected.
		if (CashierCounter.cashsum >= 16 && CashierCounter.cashsum <= 20)
		{
			Debug.Log("Your Amount is 20");
			this.amount.text = "Amount is 20";
			iTween.MoveTo(GameObject.Find("w$10"), iTween.Hash(new object[]
			{
				"x",
				1.425791f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$100"), iTween.Hash(new object[]
			{
				"x",
				1.884736f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			CashierCounter.remain = 20 - CashierCounter.cashsum;
			this.bof = 20;
			Debug.Log("Your cash  inside is :" + this.cash);
			CashierCounter.total = this.cash % 20;
			Debug.Log("Your Total is :" + CashierCounter.total);
			Debug.Log("remain " + CashierCounter.remain);
			GameObject.Find("c_button2").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button2").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button2").GetComponent<tk2dButton>().TouchDown = "firstbutton";
		}
		// For example, cashsum 23 gives bof 25 and remain 2, and keys 2 then 5 are expected.
		if (CashierCounter.cashsum >= 21 && CashierCounter.cashsum <= 25)
		{
			Debug.Log("Your Amount is 25");
			this.amount.text = "Amount is 25";
			iTween.MoveTo(GameObject.Find("w$10"), iTween.Hash(new object[]
			{
				"x",
				1.425791f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$100"), iTween.Hash(new object[]
			{
				"x",
				1.884736f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$5"), iTween.Hash(new object[]
			{
				"x",
				2f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			GameObject.Find("w$10").transform.localPosition = new Vector2(1.483159f, 0.11f);
			GameObject.Find("w$100").transform.localPosition = new Vector2(1.108073f, -0.190032f);
			GameObject.Find("w$5").transform.localPosition = new Vector2(1.108073f, -0.190032f);
			CashierCounter.remain = 25 - CashierCounter.cashsum;
			this.bof = 25;
			Debug.Log("Your cash  inside is :" + this.cash);
			CashierCounter.total = this.cash % 25;
			Debug.Log("Your Total is :" + CashierCounter.total);
			Debug.Log("remain " + CashierCounter.remain);
			GameObject.Find("c_button2").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button2").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button2").GetComponent<tk2dButton>().TouchDown = "firstbutton";
		}
		// For example, cashsum 28 gives bof 30 and remain 2, and keys 3 then 0 are expected.
		if (CashierCounter.cashsum >= 26 && CashierCounter.cashsum <= 30)
		{
			Debug.Log("Your Amount is 30");
			this.amount.text = "Amount is 30";
			iTween.MoveTo(GameObject.Find("w$10"), iTween.Hash(new object[]
			{
				"x",
				1.425791f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$100"), iTween.Hash(new object[]
			{
				"x",
				1.884736f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$5"), iTween.Hash(new object[]
			{
				"x",
				2f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$55"), iTween.Hash(new object[]
			{
				"x",
				2f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			GameObject.Find("w$10").transform.localPosition = new Vector2(1.483159f, 0.11f);
			GameObject.Find("w$100").transform.localPosition = new Vector2(1.108073f, -0.190032f);
			GameObject.Find("w$5").transform.localPosition = new Vector2(1.108073f, -0.190032f);
			GameObject.Find("w$55").transform.localPosition = new Vector2(2.108073f, -0.190032f);
			CashierCounter.remain = 30 - CashierCounter.cashsum;
			this.bof = 30;
			Debug.Log("Your cash  inside is :" + this.cash);
			CashierCounter.total = this.cash % 30;
			Debug.Log("Your Total is :" + CashierCounter.total);
			Debug.Log("remain " + CashierCounter.remain);
			GameObject.Find("c_button3").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button3").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button3").GetComponent<tk2dButton>().TouchDown = "firstbutton";
		}
		// For example, cashsum 33 gives bof 35 and remain 2, and keys 3 then 5 are expected.
		if (CashierCounter.cashsum >= 31 && CashierCounter.cashsum <= 35)
		{
			Debug.Log("Your Amount is 35");
			this.amount.text = "Amount is 35";
			iTween.MoveTo(GameObject.Find("w$10"), iTween.Hash(new object[]
			{
				"x",
				1.425791f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$100"), iTween.Hash(new object[]
			{
				"x",
				1.884736f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$1000"), iTween.Hash(new object[]
			{
				"x",
				2f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$5"), iTween.Hash(new object[]
			{
				"x",
				2f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			GameObject.Find("w$10").transform.localPosition = new Vector2(1.483159f, 0.11f);
			GameObject.Find("w$100").transform.localPosition = new Vector2(1.108073f, -0.190032f);
			GameObject.Find("w$1000").transform.localPosition = new Vector2(1.108073f, -0.190032f);
			GameObject.Find("w$5").transform.localPosition = new Vector2(2.108073f, -0.190032f);
			CashierCounter.remain = 35 - CashierCounter.cashsum;
			this.bof = 35;
			Debug.Log("Your cash  inside is :" + this.cash);
			CashierCounter.total = this.cash % 35;
			Debug.Log("Your Total is :" + CashierCounter.total);
			Debug.Log("remain " + CashierCounter.remain);
			GameObject.Find("c_button3").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button3").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button3").GetComponent<tk2dButton>().TouchDown = "firstbutton";
		}
		// For example, cashsum 38 gives bof 40 and remain 2, and keys 4 then 0 are expected.
		if (CashierCounter.cashsum >= 36 && CashierCounter.cashsum <= 40)
		{
			Debug.Log("Your Amount is 40");
			this.amount.text = "Amount is 40";
			iTween.MoveTo(GameObject.Find("w$10"), iTween.Hash(new object[]
			{
				"x",
				1.425791f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$100"), iTween.Hash(new object[]
			{
				"x",
				1.884736f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$1000"), iTween.Hash(new object[]
			{
				"x",
				2f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$5"), iTween.Hash(new object[]
			{
				"x",
				2f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$55"), iTween.Hash(new object[]
			{
				"x",
				2f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			GameObject.Find("w$10").transform.localPosition = new Vector2(1.483159f, 0.11f);
			GameObject.Find("w$100").transform.localPosition = new Vector2(1.108073f, -0.190032f);
			GameObject.Find("w$1000").transform.localPosition = new Vector2(1.108073f, -0.190032f);
			GameObject.Find("w$5").transform.localPosition = new Vector2(2.108073f, -0.190032f);
			GameObject.Find("w$55").transform.localPosition = new Vector2(2.108073f, -0.190032f);
			CashierCounter.remain = 40 - CashierCounter.cashsum;
			this.bof = 40;
			Debug.Log("Your cash  inside is :" + this.cash);
			CashierCounter.total = this.cash % 40;
			Debug.Log("Your Total is :" + CashierCounter.total);
			Debug.Log("remain " + CashierCounter.remain);
			GameObject.Find("c_button4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button4").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button4").GetComponent<tk2dButton>().TouchDown = "firstbutton";
		}
		// For example, cashsum 44 gives bof 45 and remain 1, and keys 4 then 5 are expected.
		// Unlike the other bands, this one does not log cash.
		if (CashierCounter.cashsum >= 41 && CashierCounter.cashsum <= 45)
		{
			Debug.Log("Your Amount is 45");
			this.amount.text = "Amount is 45";
			iTween.MoveTo(GameObject.Find("w$20"), iTween.Hash(new object[]
			{
				"x",
				1.425791f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$200"), iTween.Hash(new object[]
			{
				"x",
				1.884736f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("w$5"), iTween.Hash(new object[]
			{
				"x",
				2f,
				"y",
				0.29f,
				"time",
				0.1f,
				"easetype",
				iTween.EaseType.spring
			}));
			GameObject.Find("w$20").transform.localPosition = new Vector2(1.483159f, 0.11f);
			GameObject.Find("w$200").transform.localPosition = new Vector2(1.108073f, -0.190032f);
			GameObject.Find("w$5").transform.localPosition = new Vector2(2.108073f, -0.190032f);
			CashierCounter.remain = 45 - CashierCounter.cashsum;
			this.bof = 45;
			CashierCounter.total = this.cash % 45;
			Debug.Log("Your Total is :" + CashierCounter.total);
			Debug.Log("remain " + CashierCounter.remain);
			GameObject.Find("c_button4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button4").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button4").GetComponent<tk2dButton>().TouchDown = "firstbutton";
		}
		// Runs after the bands, so TotalBil shows cash even when no band matched.
		this.TotalBil.text = this.cash.ToString();
	}

	/// <summary>
	/// Handles the first digit of bof. It disables that key and resets its scale. It then arms the
	/// units key with secondbutton: key 0 when bof is a multiple of 10, key 5 otherwise. For bof 5,
	/// no second key is armed.
	/// </summary>
	private void firstbutton()
	{
		Debug.Log("firstbutton");
		// bof 5 is a single digit, so pressing key 5 finishes entry here.
		if (this.bof == 5)
		{
			GameObject.Find("c_button5").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button5"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button5").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button5").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 10)
		{
			GameObject.Find("c_button1").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button1"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button1").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button1").transform.localScale = new Vector3(1f, 1f, 0f);
			GameObject.Find("c_button0").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button0").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button0").GetComponent<tk2dButton>().TouchDown = "secondbutton";
		}
		// For example, bof 15 turns off key 1 and arms key 5.
		if (this.bof == 15)
		{
			GameObject.Find("c_button1").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button1"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button1").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button1").transform.localScale = new Vector3(1f, 1f, 0f);
			GameObject.Find("c_button5").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button5").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button5").GetComponent<tk2dButton>().TouchDown = "secondbutton";
		}
		if (this.bof == 20)
		{
			Debug.Log("when press 2");
			GameObject.Find("c_button2").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button2"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button2").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button2").transform.localScale = new Vector3(1f, 1f, 0f);
			GameObject.Find("c_button0").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button0").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button0").GetComponent<tk2dButton>().TouchDown = "secondbutton";
		}
		if (this.bof == 25)
		{
			GameObject.Find("c_button2").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button2"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button2").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button2").transform.localScale = new Vector3(1f, 1f, 0f);
			GameObject.Find("c_button5").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button5").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button5").GetComponent<tk2dButton>().TouchDown = "secondbutton";
		}
		if (this.bof == 30)
		{
			GameObject.Find("c_button3").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button3"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button3").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button3").transform.localScale = new Vector3(1f, 1f, 0f);
			GameObject.Find("c_button0").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button0").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button0").GetComponent<tk2dButton>().TouchDown = "secondbutton";
		}
		if (this.bof == 35)
		{
			GameObject.Find("c_button3").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button3"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button3").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button3").transform.localScale = new Vector3(1f, 1f, 0f);
			GameObject.Find("c_button5").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button5").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button5").GetComponent<tk2dButton>().TouchDown = "secondbutton";
		}
		if (this.bof == 40)
		{
			GameObject.Find("c_button4").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button4"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button4").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button4").transform.localScale = new Vector3(1f, 1f, 0f);
			GameObject.Find("c_button0").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button0").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button0").GetComponent<tk2dButton>().TouchDown = "secondbutton";
		}
		if (this.bof == 45)
		{
			GameObject.Find("c_button4").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button4"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button4").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button4").transform.localScale = new Vector3(1f, 1f, 0f);
			GameObject.Find("c_button5").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("c_button5").AddComponent<ScaleBtnEffect>();
			GameObject.Find("c_button5").GetComponent<tk2dButton>().TouchDown = "secondbutton";
		}
		// Gives the key's pulse tween 0.7 s to settle before resetTensKeyScale puts the scale back to 1.
		base.Invoke("resetTensKeyScale", 0.7f);
	}

	/// <summary>
	/// Called 0.7 s after firstbutton to set the tens key back to scale 1 for bof 10 through 45.
	/// bof 5 has no case here.
	/// </summary>
	private void resetTensKeyScale()
	{
		Debug.Log("resetTensKeyScale");
		if (this.bof == 10 || this.bof == 15)
		{
			GameObject.Find("c_button1").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 20 || this.bof == 25)
		{
			GameObject.Find("c_button2").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 30 || this.bof == 35)
		{
			GameObject.Find("c_button3").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 40 || this.bof == 45)
		{
			GameObject.Find("c_button4").transform.localScale = new Vector3(1f, 1f, 0f);
		}
	}

	/// <summary>
	/// Handles the units digit. It disables whichever of keys 0 and 5 the bof calls for, then
	/// always arms the "=" key with its TouchDown set to "equalbutton".
	/// </summary>
	private void secondbutton()
	{
		Debug.Log("secondbutton");
		// Multiples of 10 (10, 20, 30, 40) end in 0. The bof 15, 25 and 35 cases end in 5.
		if (this.bof == 10 || this.bof == 20)
		{
			GameObject.Find("c_button0").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button0"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button0").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button0").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 15)
		{
			GameObject.Find("c_button5").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button5"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button5").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button5").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 25)
		{
			GameObject.Find("c_button5").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button5"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button5").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button5").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 30)
		{
			GameObject.Find("c_button0").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button0"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button0").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button0").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 35)
		{
			GameObject.Find("c_button5").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button5"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button5").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button5").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 35)
		{
			GameObject.Find("c_button0").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button0"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button0").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button0").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 35)
		{
			GameObject.Find("c_button5").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button5"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button5").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button5").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		if (this.bof == 40)
		{
			GameObject.Find("c_button0").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("c_button0"));
			UnityEngine.Object.Destroy(GameObject.Find("c_button0").AddComponent<ScaleBtnEffect>());
			GameObject.Find("c_button0").transform.localScale = new Vector3(1f, 1f, 0f);
		}
		// Runs for every bof value, so "=" is armed even for cases with no matching branch above.
		GameObject.Find("c_button=").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("c_button=").GetComponent<tk2dButton>().TouchDown = "equalbutton";
		GameObject.Find("c_button=").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Only logs the change owed. It does not change any state.
	/// </summary>
	public void placeOnBox()
	{
		Debug.Log("placeOnBox ");
		Debug.Log("remain " + CashierCounter.remain);
	}

	/// <summary>
	/// Pulses item1 between its size and 1.3 in ping-pong and makes it draggable.
	/// </summary>
	private void dragOnItem()
	{
		iTween.ScaleTo(GameObject.Find("item1"), iTween.Hash(new object[]
		{
			"x",
			1.3f,
			"y",
			1.3f,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.easeOutElastic,
			"loopType",
			iTween.LoopType.pingPong
		}));
		GameObject.Find("item1").AddComponent<CashierCounterDrag>();
	}

	private void addition(int n1)
	{
	
	}
	
	/// <summary>
	/// Each frame rerolls t and checks two one-shot triggers that end the payment phase.
	/// </summary>
	void Update()
	{
		this.t = UnityEngine.Random.Range(1, 6);
		// Other code drives subtractsum to 0 or below. This branch then runs once, because flag is
		// cleared.
		if (CashierCounter.subtractsum <= 0 && this.flag)
		{
			Debug.Log("checking");
			this.flag = false;
			// For example, remain 3 gives subtractsum -3 and cashsum -3. remain 0 gives 0 for both
			// and runs the slide-out below.
			CashierCounter.subtractsum = CashierCounter.remain * this.val;
			CashierCounter.cashsum = CashierCounter.subtractsum;
			Debug.Log("cashsum value   " + CashierCounter.cashsum);
			if (CashierCounter.remain == 0)
			{
				Debug.Log("No Remain");
				// Bag and cash box spring to x ≈ 6.5. The bill follows after a 1.5 s delay and
				// calls dragOnbil when it arrives.
				iTween.MoveTo(GameObject.Find("bag"), iTween.Hash(new object[]
				{
					"x",
					6.52f,
					"y",
					0.2259f,
					"time",
					1f,
					"easetype",
					iTween.EaseType.spring
				}));
				iTween.MoveTo(GameObject.Find("cashbox"), iTween.Hash(new object[]
				{
					"x",
					6.285916f,
					"y",
					-1.716706f,
					"time",
					1f,
					"easetype",
					iTween.EaseType.spring
				}));
				iTween.MoveTo(GameObject.Find("bil"), iTween.Hash(new object[]
				{
					"x",
					0.7274656f,
					"y",
					0.43f,
					"time",
					1f,
					"delay",
					1.5f,
					"islocal",
					true,
					"easetype",
					iTween.EaseType.linear,
					"oncomplete",
					"dragOnbil",
					"oncompletetarget",
					base.gameObject
				}));
			}
		}
		// The same three moves as the remain == 0 case, triggered once by remaining instead. Both
		// branches can fire in the same scene.
		if (CashierCounter.remaining <= 0 && this.flag1)
		{
			Debug.Log("remaing complete return");
			this.flag1 = false;
			iTween.MoveTo(GameObject.Find("bag"), iTween.Hash(new object[]
			{
				"x",
				6.52f,
				"y",
				0.2259f,
				"time",
				1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("cashbox"), iTween.Hash(new object[]
			{
				"x",
				6.285916f,
				"y",
				-1.716706f,
				"time",
				1f,
				"easetype",
				iTween.EaseType.spring
			}));
			iTween.MoveTo(GameObject.Find("bil"), iTween.Hash(new object[]
			{
				"x",
				0.7274656f,
				"y",
				0.43f,
				"time",
				1f,
				"delay",
				1.5f,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"dragOnbil",
				"oncompletetarget",
				base.gameObject
			}));
		}
	}

	/// <summary>
	/// Draws the bill at order 49, just under bag_front's 50, then makes it draggable and pulsing.
	/// </summary>
	private void dragOnbil()
	{
		Debug.Log("dragOnbil");
		GameObject.Find("bil").GetComponent<tk2dSprite>().SortingOrder = 49;
		GameObject.Find("bil").AddComponent<CashierCounterDrag>();
		GameObject.Find("bil").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Springs the wallet and calculator aside and brings in the home, rate and retry buttons
	/// stacked at x -3.73.
	/// </summary>
	public void lastCall()
	{
		Debug.Log("lastCall");
		iTween.MoveTo(GameObject.Find("close_wallet"), iTween.Hash(new object[]
		{
			"x",
			6.746303f,
			"y",
			0.2259f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.spring
		}));
		iTween.MoveTo(GameObject.Find("calculator"), iTween.Hash(new object[]
		{
			"x",
			-7.09f,
			"y",
			-0.9679118f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.spring
		}));
		iTween.MoveTo(GameObject.Find("homebtn"), iTween.Hash(new object[]
		{
			"x",
			-3.73148f,
			"y",
			0.864291f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.spring
		}));
		iTween.MoveTo(GameObject.Find("ratebtn"), iTween.Hash(new object[]
		{
			"x",
			-3.73148f,
			"y",
			-0.3506099f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.spring
		}));
		iTween.MoveTo(GameObject.Find("retrybtn"), iTween.Hash(new object[]
		{
			"x",
			-3.73148f,
			"y",
			-1.56551f,
			"time",
			1f,
			"easetype",
			iTween.EaseType.spring
		}));
	}

	/// <summary>
	/// Loads build index 0, like lhome_btn.
	/// </summary>
	private void tab_OnHome()
	{
		Debug.Log("tab_OnHome");
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Only logs. Unlike rate_btn, it does not call TsAdsManager.
	/// </summary>
	private void tab_OnRate()
	{
		Debug.Log("tab_OnRate");
	}

	/// <summary>
	/// Loads build index 2, a different scene from retry_btn's index 1.
	/// </summary>
	private void tab_OnRetry()
	{
		Debug.Log("tab_OnRetry");
		Application.LoadLevel(2);
	}
}
