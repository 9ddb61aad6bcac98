/*
 * Checks a four-digit PIN, then moves a chosen amount of cash into the account. Digit presses
 * build prev, and Update enables enter once four digits are in. tap_enter compares the code with
 * GameManager.Instance.pincode. A wrong code shows "wrongpin" and resets the keypad. A right code
 * locks the keypad and slides "Box" in, and when that tween ends onButton_Amount enables the
 * amount buttons n1 to n4. tap_DepositAmount moves the amount from cashBalance to accountBalance
 * in GameManager and starts tweens that end by loading level 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class DepositCash : MonoBehaviour
{		
	public tk2dTextMesh numbr,acountBalance,cashBalance;
	string prev,str;
	int lenght,sum;
	string enteredPin;	
	int stringIndex;
	public bool flag,f1,f2;
	public string ab,cb;
	public float t;
	
	// Use this for initialization
	
	void Start () {
		// Balances are read once here. After this the labels change only in tap_DepositAmount.
		ab = GameManager.Instance.accountBalance.ToString ();
		cb = GameManager.Instance.cashBalance.ToString ();
		
		Debug.Log ("GameManager.Instance.accountBalance balance : " + GameManager.Instance.accountBalance);
		Debug.Log ("acount balance : " + ab);
		Debug.Log ("cash balance : " + cb);
		acountBalance.text = ab + " $";
		cashBalance.text = cb + " $";
		t = 0;
		t = Random.Range (1, 6);
		// "wrongpin" and "isf" are hidden by setting alpha to 0 and shown later by setting alpha
		// to 1.
		GameObject.Find ("wrongpin").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);
		GameObject.Find ("isf").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);
		for (int i = 0; i <= 9; i++) {
			GameObject.Find ("" + i).GetComponent<tk2dButton> ().enabled = false;		
			
		}
		numbr.text = "";
		flag = false;
		f1 = false;
		f2 = false;
		lenght = 0;
		sum = 0;
		prev = "";
		enteredPin = "";
		lets_play ();			
	}
	void home_btn()
	{
		Debug.Log ("home_btn  :");
		Application.LoadLevel(2);
	}
	void board_out()
	{
		iTween.MoveTo(GameObject.Find("msg_board"),iTween.Hash("x",6.93f,"y",0,"delay",2.0f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","lets_play", "oncompletetarget", this.gameObject));
	}
	void lets_play()
	{
		for (int i = 0; i <= 9; i++) {
			GameObject.Find ("" + i).GetComponent<tk2dButton> ().enabled = true;		
			
		}
	}
	
	
	/// <summary>
	/// Appends one character to prev, and num 10 is entered as "0". lenght follows prev.Length, and
	/// Update uses it to decide which keys are on.
	/// </summary>
	void press_btn(int num)
	{
		GameObject.Find ("wrongpin").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);
		if (num != 10) {
		
		numbr.text = (prev + num);	
		prev = numbr.text;	
		} else {
			numbr.text = (prev + "0");		
			prev = numbr.text;		
		}
		lenght = prev.Length;

	}
	void tap_enter()
	{
		Debug.Log ("tap_enter");
		enteredPin = prev;		
		// Digits are turned off before the comparison. On a wrong code, only the else branch turns
		// them back on.
		for (int i = 0; i <= 9; i++) {
			GameObject.Find ("" + i).GetComponent<tk2dButton> ().enabled = false;	
			iTween.Pause(GameObject.Find(""+i));
			
		}

		// On a correct code lenght stays 4 and flag stays true, so Update's length-4 branch does
		// not run again and its below-4 branch does not apply. Setting f2 stops Update from
		// turning clear back on. The keypad therefore stays locked while the amounts are shown.
		if (GameManager.Instance.pincode == enteredPin) {
			Debug.Log ("Yes Your pin is Correct");
			GameObject.Find ("enter").GetComponent<tk2dButton> ().enabled = false;	
			iTween.Pause(GameObject.Find("enter"));	
			GameObject.Find ("clear").GetComponent<tk2dButton> ().enabled = false;
			iTween.Pause(GameObject.Find("clear"));		
			f2 = true;
			GameObject.Find ("cancel").GetComponent<tk2dButton> ().enabled = false;
			iTween.Pause(GameObject.Find("cancel"));		
			for (int i = 0; i <= 9; i++) {
				GameObject.Find ("" + i).GetComponent<tk2dButton> ().enabled = false;	
				iTween.Pause(GameObject.Find(""+i));
				
			}


			// onButton_Amount runs when "Box" reaches its target after the one-second tween.
			iTween.MoveTo(GameObject.Find("Box"),iTween.Hash("x",7.15f,"y",-0.3576074f,"time",1.0f,"easetype",iTween.EaseType.spring,"oncomplete", "onButton_Amount", "oncompletetarget", this.gameObject));			

			// "text" switches to the sprite named "SELECT AMOUNT" in its own sprite collection.
			GameObject.Find ("text").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("text").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("SELECT AMOUNT"));

		} else {
			
			GameObject.Find ("clear").GetComponent<tk2dButton> ().enabled = true;
			iTween.Resume(GameObject.Find("clear"));
			GameObject.Find ("cancel").GetComponent<tk2dButton> ().enabled = true;	
			iTween.Resume(GameObject.Find("cancel"));
			for (int i = 0; i <= 9; i++) {
				GameObject.Find ("" + i).GetComponent<tk2dButton> ().enabled = true;	
				iTween.Resume(GameObject.Find(""+i));
				
			}
			// Resetting lenght, flag and f1 makes the next Update turn enter off and the digits
			// on. "wrongpin" stays visible until the next press_btn hides it.
			numbr.text = "";
			prev="";
			lenght = 0;
			flag=false;
			f1 = false;
			
			GameObject.Find ("wrongpin").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 1);
			Debug.Log ("This is not Your pin" + enteredPin);
		}
		


	}
	/// <summary>
	/// Each call turns n1 to n4 on, adds a ScaleBtnEffect to each without checking for one already
	/// there, and pauses their tweens.
	/// </summary>
	void onButton_Amount()
	{
		for (int i = 1; i <= 4; i++)
		{
			
			GameObject.Find ("n"+i).GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("n"+i).AddComponent<ScaleBtnEffect> ();	
			iTween.Pause(GameObject.Find("n"+i));
			
		}
	}
	void tap_cancel()
	{
		
		Debug.Log ("tap_cancel");
		Application.LoadLevel(2);
	}
	/// <summary>
	/// Drops the last character and clears flag and f1 so Update checks again. Example: "1234"
	/// becomes "123", which turns enter off and the digits back on. At length 0 clear is disabled
	/// and f2 is cleared, so Update turns clear on again at the next digit.
	/// </summary>
	void tap_clear()
{
	Debug.Log ("tap_clear");
	prev = numbr.text;		
	flag = false;
	f1 = false;
	if (prev.Length > 0)
		prev = prev.Remove (prev.Length - 1);
	numbr.text = prev;	
	lenght = prev.Length;
	if (lenght < 1)
	{
		GameObject.Find ("clear").GetComponent<tk2dButton> ().enabled = false;	
		iTween.Pause(GameObject.Find("clear"));		
		f2 = false;
	}
	Debug.Log("prev ;;;; : " + prev);
	
}
	void msg_out()
{
	iTween.MoveTo(GameObject.Find("wrong"),iTween.Hash("x",8.47f,"y",0,"delay",2.0f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce, "oncomplete", "enabel_btns", "oncompletetarget", this.gameObject));
	}
	
	void show_next()
	{
		Debug.Log ("next");
		iTween.MoveTo(GameObject.Find("nextbtn"),iTween.Hash("x",2.331262f,"y",-4.115617f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeInOutBounce, "oncomplete", "next_shown", "oncompletetarget", this.gameObject));	
		GameObject.Find("pa3").GetComponent<ParticleSystem>().Play();	
		GameObject.Find("pa4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("voice"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
		GameObject.Find("end_sound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// num selects the amount: 1 is 100, 2 is 500, 3 is 1000 and 4 is 5000. The move needs cashBalance to
	/// be at least that amount, and otherwise "isf" is shown. Example: with cashBalance 700, num 2
	/// gives accountBalance +500 and cashBalance 200, while num 3 leaves both unchanged and shows "isf".
	/// </summary>
	void tap_DepositAmount(int num)
	{
		// Hiding "isf" first removes an earlier shortfall message on every tap.
		GameObject.Find ("isf").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);
		// Each branch tests the cash and num together. A known num with too little cash, or a num
		// outside 1 to 4, goes to the final else.
		if (GameManager.Instance.cashBalance >= 100 && num == 1) {
			
			GameObject.Find ("isf").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);

			for (int i = 1; i <= 4; i++) {
				
				// Amount buttons are disabled and paused, so only one deposit is made on this
				// screen.
				GameObject.Find ("n" + i).GetComponent<tk2dButton> ().enabled = false;
				iTween.Pause (GameObject.Find ("n" + i));
				
			}
			// accountBalance and cashBalance change by the same amount, so their total stays the same.
			GameManager.Instance.accountBalance = GameManager.Instance.accountBalance + 100;
			GameManager.Instance.cashBalance = GameManager.Instance.cashBalance - 100;
			ab = GameManager.Instance.accountBalance.ToString ();
			cb = GameManager.Instance.cashBalance.ToString ();
			// The labels get the bare numbers here, without the " $" that Start adds.
			acountBalance.text = ab;
			cashBalance.text = cb;
			// The "text" tween ends in amount_Out, which moves the amount buttons away. The
			// 5-second "succcesstext" tween ends in goTo_CashSelection, which loads level 1.
			iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("x", -6.84f, "y", 1.41f, "time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", "amount_Out", "oncompletetarget", this.gameObject));
			iTween.MoveTo (GameObject.Find ("succcesstext"), iTween.Hash ("x", 0.0f, "y", 0.66f, "time", 5.0f, "easetype", iTween.EaseType.spring, "oncomplete", "goTo_CashSelection", "oncompletetarget", this.gameObject));
			
		}
		else if (GameManager.Instance.cashBalance >= 500 && num == 2) {
			
			GameObject.Find ("isf").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);
			for (int i = 1; i <= 4; i++) {
				
				GameObject.Find ("n" + i).GetComponent<tk2dButton> ().enabled = false;
				iTween.Pause (GameObject.Find ("n" + i));
				
			}
			GameManager.Instance.accountBalance = GameManager.Instance.accountBalance + 500;
			GameManager.Instance.cashBalance = GameManager.Instance.cashBalance - 500;
			ab = GameManager.Instance.accountBalance.ToString ();
			cb = GameManager.Instance.cashBalance.ToString ();
			acountBalance.text = ab;
			cashBalance.text = cb;
			iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("x", -6.84f, "y", 1.41f, "time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", "amount_Out", "oncompletetarget", this.gameObject));
			iTween.MoveTo (GameObject.Find ("succcesstext"), iTween.Hash ("x", 0.0f, "y", 0.66f, "time", 5.0f, "easetype", iTween.EaseType.spring, "oncomplete", "goTo_CashSelection", "oncompletetarget", this.gameObject));
			
		}
		
		else if (GameManager.Instance.cashBalance >= 1000 && num == 3) {
			
			GameObject.Find ("isf").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);
			for (int i = 1; i <= 4; i++) {
				
				GameObject.Find ("n" + i).GetComponent<tk2dButton> ().enabled = false;
				iTween.Pause (GameObject.Find ("n" + i));
				
			}
			GameManager.Instance.accountBalance = GameManager.Instance.accountBalance + 1000;
			GameManager.Instance.cashBalance = GameManager.Instance.cashBalance - 1000;
			
			ab = GameManager.Instance.accountBalance.ToString ();
			cb = GameManager.Instance.cashBalance.ToString ();
			acountBalance.text = ab;
			cashBalance.text = cb;
			iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("x", -6.84f, "y", 1.41f, "time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", "amount_Out", "oncompletetarget", this.gameObject));
			iTween.MoveTo (GameObject.Find ("succcesstext"), iTween.Hash ("x", 0.0f, "y", 0.66f, "time", 5.0f, "easetype", iTween.EaseType.spring, "oncomplete", "goTo_CashSelection", "oncompletetarget", this.gameObject));
			
		}
		
		else if (GameManager.Instance.cashBalance >= 5000 && num == 4) {
			GameObject.Find ("isf").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);
			
			for (int i = 1; i <= 4; i++) {
				
				GameObject.Find ("n" + i).GetComponent<tk2dButton> ().enabled = false;
				iTween.Pause (GameObject.Find ("n" + i));
				
			}
			GameManager.Instance.accountBalance = GameManager.Instance.accountBalance + 5000;
			GameManager.Instance.cashBalance = GameManager.Instance.cashBalance - 5000;
			ab = GameManager.Instance.accountBalance.ToString ();
			cb = GameManager.Instance.cashBalance.ToString ();
			acountBalance.text = ab;
			cashBalance.text = cb;
			iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("x", -6.84f, "y", 1.41f, "time", 1.0f, "easetype", iTween.EaseType.spring, "oncomplete", "amount_Out", "oncompletetarget", this.gameObject));
			iTween.MoveTo (GameObject.Find ("succcesstext"), iTween.Hash ("x", 0.0f, "y", 0.66f, "time", 5.0f, "easetype", iTween.EaseType.spring, "oncomplete", "goTo_CashSelection", "oncompletetarget", this.gameObject));			
		} else {
			// Too little cash or an unknown num leaves both balances unchanged, keeps n1 to n4
			// enabled and shows "isf".
			Debug.Log ("You have not Enough");
			GameObject.Find ("isf").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 1);
			
			
		}

	}
	/// <summary>
	/// Plays the sound and particles on "pa3" and "pa4", then sends n1 and n3 to x -5.81 and n2 and
	/// n4 to x 5.94, at y 0 for n1 and n2 and y -1.11 for n3 and n4.
	/// </summary>
	void amount_Out()
	{
		GameObject.Find ("pa3").GetComponent<AudioSource> ().Play();		
		GameObject.Find("pa3").GetComponent<ParticleSystem>().Play();	
		GameObject.Find("pa4").GetComponent<ParticleSystem>().Play();	
		GameObject.Find ("isf").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);
		
		iTween.MoveTo(GameObject.Find("n1"),iTween.Hash("x",-5.81f,"y",0,"time",1.0f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("n3"),iTween.Hash("x",-5.81f,"y",-1.11f,"time",1.0f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("n2"),iTween.Hash("x",5.94f,"y",0,"time",1.0f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("n4"),iTween.Hash("x",5.94f,"y",-1.11f,"time",1.0f,"easetype",iTween.EaseType.spring));	
		
		
	}
	void goTo_CashSelection()
	{
		Application.LoadLevel(1);
	}
	void tab_OnNextForLevel2()
	{
		Debug.Log("tab_OnNextForLevel2");		
		showad();
		Application.LoadLevel (2);
	}
	
	public void showad()
	{
	}
	// Update is called once per frame
	void Update () 
	{		
		// t gets an integer from 1 to 5 every frame, and nothing else in this class reads it.
		t = Random.Range (1, 6);
		
		// Example: after a fourth digit, this runs once. If enter has no ScaleBtnEffect, one is
		// added. Then enter is turned on, the digits are turned off, and flag is set so the block
		// does not repeat.
		if (lenght == 4) {
			if (!flag) {
				if (GameObject.Find ("enter").GetComponent<ScaleBtnEffect> () == null)
					GameObject.Find ("enter").AddComponent<ScaleBtnEffect> ();	
				GameObject.Find ("enter").GetComponent<tk2dButton> ().enabled = true;	
				iTween.Resume (GameObject.Find("enter"));
				
				for (int i = 0; i <= 9; i++) {
					GameObject.Find ("" + i).GetComponent<tk2dButton> ().enabled = false;		
					iTween.Pause(GameObject.Find(""+i));			
				}
				flag = true;
			}
		}
		// Below four digits, the digits stay on and enter stays off on every frame until the third
		// digit sets f1.
		if (lenght < 4) {
			if(!f1){
				GameObject.Find ("enter").GetComponent<tk2dButton> ().enabled = false;	
				iTween.Pause (GameObject.Find("enter"));		
				for (int i = 0; i <= 9; i++) {
					GameObject.Find ("" + i).GetComponent<tk2dButton> ().enabled = true;	
					iTween.Resume (GameObject.Find(""+i));
					
				}
				if(lenght==3)			
					f1 = true;
				
			}
			
		}
		
		if(lenght >= 1)
		{
			// f2 is set once a correct code locks the keypad, so clear stays off from then on.
			if(!f2){
				GameObject.Find ("clear").GetComponent<tk2dButton> ().enabled = true;	
				iTween.Resume (GameObject.Find("clear"));
				
			}
		}
		
		
	}	
}
