/*
 * Runs a keypad screen for setting a new four-digit PIN and shows the balances from
 * GameManager.Instance. Digit presses build a string in prev, and Update checks its length every
 * frame to switch between the digit keys and the enter key, using flag and f1 so each switch
 * happens once per change. tap_enter compares the code with GameManager.Instance.pincode. A code
 * equal to the stored one shows "atpin" and locks the keys. A different code is stored as the new
 * pincode, and level 1 is loaded. tap_cancel and home_btn load level 2.
 */
using UnityEngine;
using System.Collections.Generic;
public class ChangePin : MonoBehaviour {
	
	public tk2dTextMesh numbr,acountBalance,cashBalance;
	string prev,str;
	int lenght,sum;
	string enteredPin;
	int stringIndex;
	public bool flag,f1,f2;
	public float t;
	public string ab,cb;
	
	// Use this for initialization
	void Start () {
		ab = GameManager.Instance.accountBalance.ToString ();
		cb = GameManager.Instance.cashBalance.ToString ();
		
		Debug.Log ("acount balance : " + ab);
		Debug.Log ("cash balance : " + cb);
		acountBalance.text = ab + " $";
		cashBalance.text = cb + " $";
		t = 0;
		// t gets an integer from 1 to 5 here and again every frame in Update, and no other code in
		// this class reads it.
		t = Random.Range (1, 6);
		GameObject.Find ("atpin").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);	
		
		
		
		// Digit keys are found by the names "0" to "9". Disabling them here is undone straight
		// away by lets_play at the end of Start.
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
	/// Each press appends one character to prev and copies it into numbr, and num 10 is entered as
	/// "0". Nothing here limits the length: Update holds input to four digits by disabling the keys
	/// once lenght reaches 4.
	/// </summary>
	void press_btn(int num)
	{
		GameObject.Find ("atpin").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 0);		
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
		// enteredPin keeps the entered code after prev is cleared below, so it is enteredPin that gets
		// stored at the end of the else branch.
		enteredPin = prev;
		// A code equal to the stored PIN shows "atpin" and pauses and disables every key. Because
		// lenght and f1 are reset, the next Update turns the digit keys back on and keeps enter
		// off.
		if (GameManager.Instance.pincode == enteredPin) {
			GameObject.Find ("atpin").GetComponent<tk2dSprite> ().color = new UnityEngine.Color (1, 1, 1, 1);
			numbr.text="";
			Debug.Log ("You have Already Taken this Pin Code");
			GameObject.Find ("enter").GetComponent<tk2dButton> ().enabled = false;	
			iTween.Pause(GameObject.Find("enter"));	
			GameObject.Find ("clear").GetComponent<tk2dButton> ().enabled = false;
			iTween.Pause(GameObject.Find("clear"));		
			GameObject.Find ("cancel").GetComponent<tk2dButton> ().enabled = false;
			iTween.Pause(GameObject.Find("cancel"));		
			for (int i = 0; i <= 9; i++) {
				GameObject.Find ("" + i).GetComponent<tk2dButton> ().enabled = false;	
				iTween.Pause(GameObject.Find(""+i));
				
			}
			flag = false;
			f1 = false;
			lenght = 0;
			sum = 0;
			prev = "";
			enteredPin = "";
		} else {
			// The new code differs from the stored one. It is saved to
			// GameManager.Instance.pincode and the screen leaves for level 1.
			GameObject.Find ("bg").GetComponent<AudioSource>().Play();
			GameObject.Find ("clear").GetComponent<tk2dButton> ().enabled = true;
			iTween.Resume(GameObject.Find("clear"));
			GameObject.Find ("cancel").GetComponent<tk2dButton> ().enabled = true;	
			iTween.Resume(GameObject.Find("cancel"));
			for (int i = 0; i <= 9; i++) {
				GameObject.Find ("" + i).GetComponent<tk2dButton> ().enabled = true;	
				iTween.Resume(GameObject.Find(""+i));
				
			}
			numbr.text = "";
			prev="";
			lenght = 0;
			flag=false;
			f1 = false;
			f2 = false;	
			iTween.MoveTo(GameObject.Find("text"),iTween.Hash("x",-6.84f,"y",1.41f,"time",1.0f,"easetype",iTween.EaseType.spring,"oncomplete", "amount_Out", "oncompletetarget", this.gameObject));
			iTween.MoveTo(GameObject.Find("succcesstext"),iTween.Hash("x",0.0f,"y",0.66f,"time",5.0f,"easetype",iTween.EaseType.spring,"oncomplete", "goTo_CashSelection", "oncompletetarget", this.gameObject));
			// The Invoke loads level 1 after 1.5 seconds, before the 5-second "succcesstext" tween
			// would finish and call goTo_CashSelection.
			Invoke("goTo_CashSelection",1.5f);
			GameManager.Instance.pincode = enteredPin;
			
			Debug.Log ("Your Pin Code" + enteredPin);
		}

	}
	void goTo_CashSelection()
	{
		Application.LoadLevel(1);
	}

	void tap_cancel()
	{
		
		Debug.Log ("tap_cancel");
		Application.LoadLevel(2);
	}
	/// <summary>
	/// Drops the last character and clears flag and f1 so Update runs its checks again. Example:
	/// "1234" becomes "123", so Update turns enter off and the digits on, then sets f1 because the
	/// length is 3. At length 0 clear is disabled until the next digit.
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
		Debug.Log("prev ;;;; : " + prev);
		if (lenght < 1)
		{
		GameObject.Find ("clear").GetComponent<tk2dButton> ().enabled = false;	
			iTween.Pause(GameObject.Find("clear"));		
		f2 = false;
		}

		
	}

	void msg_out()
	{
		iTween.MoveTo(GameObject.Find("wrong"),iTween.Hash("x",8.47f,"y",0,"delay",2.0f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce, "oncomplete", "enabel_btns", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// The int overload of Random.Range leaves out 6, so one of "voice1" to "voice5" plays.
	/// </summary>
	void show_next()
	{
		Debug.Log ("next");
		iTween.MoveTo(GameObject.Find("nextbtn"),iTween.Hash("x",2.331262f,"y",-4.115617f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeInOutBounce, "oncomplete", "next_shown", "oncompletetarget", this.gameObject));	
		GameObject.Find("pa3").GetComponent<ParticleSystem>().Play();	
		GameObject.Find("pa4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("voice"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
		GameObject.Find("end_sound").GetComponent<AudioSource>().Play();
	}
	void next_shown()
	{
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
		t = Random.Range (1, 6);
		
		// Example: after four digits and no clear, this branch runs once, turning enter on and the
		// digits off, and flag keeps it from repeating.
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
		
		// f2 never becomes true in this class, so while at least one digit is entered, clear is
		// enabled on every frame.
		if(lenght >= 1)
		{
			if(!f2){
			GameObject.Find ("clear").GetComponent<tk2dButton> ().enabled = true;	
				iTween.Resume (GameObject.Find("clear"));
				
			}
		}

		
	}	
}
