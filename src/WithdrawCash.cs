/*
 * Runs an ATM withdrawal scene as a chain of tap handlers and iTween completion callbacks: card,
 * keypad, PIN entry, PIN check against GameManager.Instance.pincode, amount choice, then
 * collecting note, card and receipt. Handlers are reached by name, as the iTween "oncomplete"
 * strings and the card's TouchDown assignment show. Update polls the digit count in lenght each
 * frame and, with the one-shot flags flag, f1 and f2, turns the enter, digit and clear buttons on
 * or off. A covered withdrawal moves money between the shared GameManager balances, and once the
 * end counter reaches 3 the scene at index 1 is loaded.
 */
using System;
using UnityEngine;

public class WithdrawCash : MonoBehaviour
{
    /// <summary>
    /// Shows the digits typed so far; press_btn and tap_clear write it and keep prev equal to it.
    /// </summary>
    public tk2dTextMesh numbr;
    public tk2dTextMesh acountBalance;
    public tk2dTextMesh cashBalance;
    /// <summary>
    /// prev holds the typed PIN text between taps and is what tap_enter compares.
    /// </summary>
    string prev, str;
    /// <summary>
    /// lenght caches prev.Length so Update can pick which keypad buttons to enable.
    /// </summary>
    int lenght, sum;
    string enteredPin;
    int stringIndex;
    /// <summary>
    /// Set once Update has enabled enter for a four-digit entry, so that block runs a single time;
    /// tap_clear and a wrong PIN clear it.
    /// </summary>
    public bool flag;
    /// <summary>
    /// Set when Update's under-four block runs with exactly three digits, which stops it
    /// re-enabling the digit buttons every frame.
    /// </summary>
    public bool f1;
    /// <summary>
    /// Becomes true after a correct PIN so Update stops turning the clear button back on.
    /// </summary>
    public bool f2;

    /// <summary>
    /// Text copies of the balances made after a withdrawal and shown in acountBalance and
    /// cashBalance.
    /// </summary>
    public string ab, cb;
    /// <summary>
    /// Number 1 to 4 of the note chosen in the last covered withdrawal; amount_Out and tap_Note
    /// find "note" + noteno with it.
    /// </summary>
    public int noteno;
    /// <summary>
    /// end counts taps on the card, the note and the receipt; note1 to note4 take the chosen
    /// denomination, for example note2 becomes 500.
    /// </summary>
    public int end, note1, note2, note3, note4;
    /// <summary>
    /// Refilled in Start and in every Update with a whole number from 1 to 5.
    /// </summary>
    public float t;
    /// <summary>
    /// Hides the wrong-PIN, withdraw, note-choice and insufficient-funds sprites by zero alpha and
    /// leaves only the card tappable, so the flow can only start at tap_card.
    /// </summary>
    void Start()
    {
        GameObject.Find("wrongpin").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        t = 0;

        // With int arguments Random.Range excludes the upper bound, so t is 1 to 5.
        t = UnityEngine.Random.Range(1, 6);
        noteno = 0;
        end = 0;
        note1 = 0;
        note2 = 0;
        note3 = 0;
        note4 = 0;
        GameObject.Find("withdraw").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("n" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }

        // Digit buttons stay off until lets_play runs at the end of the keypad move.
        for (int i = 0; i <= 9; i++)
        {
            GameObject.Find("" + i).GetComponent<tk2dButton>().enabled = false;
        }
        numbr.text = "";

        flag = false;
        f1 = false;
        f2 = false;
        lenght = 0;
        sum = 0;
        prev = "";
        enteredPin = "";

        GameObject.Find("text").AddComponent<TSE>();
        GameObject.Find("card").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("card").AddComponent<ScaleBtnEffect>();
        GameObject.Find("isf").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
    }
    /// <summary>
    /// Loads the scene at build index 1.
    /// </summary>
    void home_btn()
    {
        Debug.Log("home_btn  :");
        Application.LoadLevel(1);

    }
    /// <summary>
    /// First step: disables the card so it can't be tapped twice, slides it to its slot, swaps the
    /// prompt to "tap keypad" and enables the keypad.
    /// </summary>
    void tap_card()
    {
        GameObject.Find("card").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("card"));
        iTween.MoveTo(GameObject.Find("card"),iTween.Hash("x",1.511365f,"y",-0.06f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
        GameObject.Find("text").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("text").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tap keypad"));
        GameObject.Find("keypad").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("keypad").AddComponent<ScaleBtnEffect>();
    }

    /// <summary>
    /// Moves Box with a spring ease; its oncomplete calls lets_play, so digits become tappable only
    /// after the move ends.
    /// </summary>
    void tap_keypad()
    {
        GameObject.Find("keypad").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("keypad"));
        iTween.MoveTo(GameObject.Find("Box"),iTween.Hash("x",-0.002681971f,"y",-1.41f,"time",1.0f,"easetype",iTween.EaseType.spring,"oncomplete","lets_play","oncompletetarget",gameObject));
        GameObject.Find("text").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("text").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("enter your pin"));
    }

    void lets_play()
    {
        for (int i = 0; i <= 9; i++)
        {
            GameObject.Find("" + i).GetComponent<tk2dButton>().enabled = true;
        }        
    }

    /// <summary>
    /// Appends a digit to prev and the display; num 10 appends "0", any other value its decimal
    /// text, so prev "12" with num 10 becomes "120". Update sees the new lenght on the next frame.
    /// </summary>
    void press_btn(int num)
    {
        // Hiding the wrong-PIN sprite here clears the error as soon as typing starts again.
        GameObject.Find("wrongpin").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        if(num!=10)
        {
            numbr.text = prev + num;
            prev = numbr.text;
        }
        else
        {
            numbr.text = prev +"0" ;
            prev = numbr.text;
        }
        lenght = prev.Length;


    }
    /// <summary>
    /// Locks every keypad button first, then compares prev with GameManager.Instance.pincode as
    /// whole strings, so "0123" does not match "123".
    /// </summary>
    void tap_enter()
    {
        Debug.Log("tap_enter");
        enteredPin = prev;
        GameObject.Find("enter").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("enter"));
        GameObject.Find("clear").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("clear"));
        GameObject.Find("cancel").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("cancel"));
        for (int i = 0; i <= 9; i++)
        {
            GameObject.Find("" + i).GetComponent<tk2dButton>().enabled = false;
        }
        for (int i = 0; i <= 9; i++)
        {
            iTween.Pause(GameObject.Find("" + i));
        }
        if (GameManager.Instance.pincode == enteredPin)
        {
            Debug.Log("Yes Your pin is Correct");
            GameObject.Find("withdraw").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("text").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("enter").GetComponent<tk2dButton>().enabled = false;
            iTween.Pause(GameObject.Find("enter"));
            GameObject.Find("clear").GetComponent<tk2dButton>().enabled = false;
            iTween.Pause(GameObject.Find("clear"));
            // Keeps Update from re-enabling clear once the PIN is accepted.
            f2 = true;
            GameObject.Find("cancel").GetComponent<tk2dButton>().enabled = false;
            iTween.Pause(GameObject.Find("cancel"));
            for (int i = 0; i <= 9; i++)
            {
                GameObject.Find("" + i).GetComponent<tk2dButton>().enabled = false;
                iTween.Pause(GameObject.Find("" + i));
            }
            // The tween's oncomplete target is onButton_Amount, whose body is empty, so the move
            // ends with no further action.
            iTween.MoveTo(GameObject.Find("Box"),iTween.Hash("x",7.15f,"y",-0.3576074f,"time",1f,"easetype",iTween.EaseType.spring,"oncomplete","onButton_Amount","oncompletetarget",gameObject));
            GameObject.Find("text").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("text").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("SELECT AMOUNT"));
            GameObject.Find("withdraw").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("withdraw").AddComponent<ScaleBtnEffect>();


        }
        else
        {
            GameObject.Find("clear").GetComponent<tk2dButton>().enabled = true;
            iTween.Resume(GameObject.Find("clear"));
            GameObject.Find("cancel").GetComponent<tk2dButton>().enabled = true;
            iTween.Resume(GameObject.Find("cancel"));
            for (int i = 0; i <= 9; i++)
            {
                GameObject.Find("" + i).GetComponent<tk2dButton>().enabled = true;
                iTween.Resume(GameObject.Find("" + i));
            }
            // Emptying the entry and resetting flag and f1 lets Update's blocks run again for a
            // fresh PIN; with lenght 0 enter stays off.
            numbr.text = "";
            prev = "";
            lenght = 0;
            flag = false;
            f1 = false;
            GameObject.Find("wrongpin").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            Debug.Log("This is not Your pin" + enteredPin);
        }


    }
    /// <summary>
    /// Hides the withdraw button and shows, enables and pauses the tweens of the four note choices
    /// n1 to n4, whose taps reach tap_DepositAmount.
    /// </summary>
    void tap_withdraw()
    {
        GameObject.Find("withdraw").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("withdraw"));
        GameObject.Find("withdraw").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("text").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("n" + i).GetComponent<tk2dButton>().enabled = true;
            // SBE is added on every call, so the note buttons pick up one more of it each time
            // the withdraw button is tapped.
            GameObject.Find("n" + i).AddComponent<SBE>();
            iTween.Pause(GameObject.Find("n" + i));
            GameObject.Find("n" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }
        
    }
    /// <summary>
    /// Target of the Box tween after a correct PIN; its body is empty.
    /// </summary>
    void onButton_Amount()
    {
       
      
    }
    /// <summary>
    /// Leaves the withdrawal by loading the scene at build index 2.
    /// </summary>
    void tap_cancel()
    {
        Debug.Log("tap_cancel");
        Application.LoadLevel(2);
    }
    /// <summary>
    /// Removes the last typed digit, if any; clear is disabled once the entry is empty.
    /// </summary>
    void tap_clear()
    {
        Debug.Log("tap_clear");
        // Re-reads the display so prev matches what is shown before one character is dropped.
        prev = numbr.text;
        // Resetting flag and f1 lets Update run both blocks again: with 4 digits cleared to 3,
        // digits come back on and enter goes off, and f1 is set again because lenght is 3.
        flag = false;
        f1 = false;
        if (prev.Length > 0)
            prev = prev.Remove(prev.Length - 1);
        numbr.text = prev;
        lenght = prev.Length;
        if (lenght < 1)
        {
            GameObject.Find("clear").GetComponent<tk2dButton>().enabled = false;
            iTween.Pause(GameObject.Find("clear"));
            f2 = false;
        }
        Debug.Log("prev ;;;; : " + prev);
    }
    /// <summary>
    /// Moves the "wrong" object after a 2 second delay and then calls enabel_btns by name on this
    /// object.
    /// </summary>
    void msg_out()
    {
        iTween.MoveTo(GameObject.Find("wrong"), iTween.Hash("x", 8.47f, "y", 0f, "delay", 2f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "enabel_btns", "oncompletetarget", gameObject));

    }
    /// <summary>
    /// Slides the next button in, plays both particle systems, a random voice and the end sound.
    /// </summary>
    void show_next()
    {
        Debug.Log("next");
        iTween.MoveTo(GameObject.Find("nextbtn"), iTween.Hash("x", 2.331262f, "y", -4.115617f, "time", 0.8f, "islocal", true, "easetype",iTween.EaseType.easeInOutBounce,"oncomplete","next_shown","oncompletetarget",gameObject));
        GameObject.Find("pa3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("pa4").GetComponent<ParticleSystem>().Play();
        // Random.Range(1, 6) with ints picks one of voice1 to voice5.
        GameObject.Find("voice" + UnityEngine.Random.Range(1, 6)).GetComponent<AudioSource>().Play();
        GameObject.Find("end_sound").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Maps num 1 to 4 onto 100, 500, 1000 and 5000 and withdraws that amount only if
    /// accountBalance covers it.
    /// </summary>
    void tap_DepositAmount(int num)
    {
        // Hidden first so the insufficient-funds sprite shows only when this call fails.
        GameObject.Find("isf").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        if (num == 1)
        {
            note1 = 100;
        }
        if (num == 2)
        {
            note2 = 500;
        }
        if (num == 3)
        {
            note3 = 1000;
        }
        if (num == 4)
        {
            note4 = 5000;
        }
        // Each branch moves the amount from the account balance to the cash balance; for example
        // accountBalance 1200 with num 2 leaves it 700 and adds 500 to cashBalance.
        if(GameManager.Instance.accountBalance>=100 && num==1)
        {

            GameObject.Find("isf").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            // Hiding and disabling all four note choices stops a second withdrawal from starting
            // while the note is moving.
            for (int i = 1; i <= 4; i++)
            {
                GameObject.Find("n" + i).GetComponent<tk2dSprite>().color =  new Color(1,1,1,0);
            }
            for (int i = 1; i <= 4; i++)
            {
                GameObject.Find("n" + i).GetComponent<tk2dButton>().enabled = false;
                iTween.Pause(GameObject.Find("n" + i));
            }
            GameManager.Instance.accountBalance = GameManager.Instance.accountBalance - 100;
            GameManager.Instance.cashBalance = GameManager.Instance.cashBalance + 100;
            // noteno is stored before the tween starts, so amount_Out can find the moving note.
            noteno = num;
            ab = GameManager.Instance.accountBalance.ToString();

            cb = GameManager.Instance.cashBalance.ToString();
            // The note move ends in amount_Out, which makes note, card and receipt collectable.
            iTween.MoveTo(GameObject.Find("note" +num), iTween.Hash("x", -0.5383633f, "y", -2.68f, "time",1f,"easetype",iTween.EaseType.linear,"oncomplete","amount_Out","oncompletetarget",gameObject));
            iTween.MoveTo(GameObject.Find("card"), iTween.Hash("x", 1.511365f, "y", -0.88f, "time",1f,"easetype",iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("receipt"), iTween.Hash("x", 1.513493f, "y", -0.01f, "time", 1f, "easetype", iTween.EaseType.linear));
            acountBalance.text = ab;
            cashBalance.text = cb;
            

            // Slides the prompt off screen and the success text in over 5 seconds.
            iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x", -8f, "y", 1.41f, "time", 1f, "easetype", iTween.EaseType.spring));
            iTween.MoveTo(GameObject.Find("succcesstext"), iTween.Hash("x", 0f, "y", 0.66f, "time", 5f, "easetype", iTween.EaseType.spring));
        }
        else if (GameManager.Instance.accountBalance >= 500 && num ==2)
        {
            GameObject.Find("isf").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            for (int i = 1; i <= 4; i++)
            {
                GameObject.Find("n" + i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
            }
            for (int i = 1; i <= 4; i++)
            {
                GameObject.Find("n" + i).GetComponent<tk2dButton>().enabled = false;
                iTween.Pause(GameObject.Find("n" + i));
            }
            GameManager.Instance.accountBalance = GameManager.Instance.accountBalance - 500;
            GameManager.Instance.cashBalance = GameManager.Instance.cashBalance + 500;
            noteno = num;
            ab = GameManager.Instance.accountBalance.ToString();

            cb = GameManager.Instance.cashBalance.ToString();
            iTween.MoveTo(GameObject.Find("note" + num), iTween.Hash("x", -0.5383633f, "y", -2.68f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "amount_Out", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("card"), iTween.Hash("x", 1.511365f, "y", -0.88f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("receipt"), iTween.Hash("x", 1.513493f, "y", -0.01f, "time", 1f, "easetype", iTween.EaseType.linear));

            acountBalance.text = ab;
            cashBalance.text = cb;
            

            iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x", -8f, "y", 1.41f, "time", 1f, "easetype", iTween.EaseType.spring));
            iTween.MoveTo(GameObject.Find("succcesstext"), iTween.Hash("x", 0f, "y", 0.66f, "time", 5f, "easetype", iTween.EaseType.spring));
        }
        else if (GameManager.Instance.accountBalance >= 1000 && num == 3)
        {
            GameObject.Find("isf").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            for (int i = 1; i <= 4; i++)
            {
                GameObject.Find("n" + i).GetComponent<tk2dSprite>().color =  new Color(1,1,1,0);
            }
            for (int i = 1; i <= 4; i++)
            {
                GameObject.Find("n" + i).GetComponent<tk2dButton>().enabled = false;
                iTween.Pause(GameObject.Find("n" + i));
            }
            GameManager.Instance.accountBalance = GameManager.Instance.accountBalance - 1000;
            GameManager.Instance.cashBalance = GameManager.Instance.cashBalance + 1000;
            noteno = num;
            ab = GameManager.Instance.accountBalance.ToString();
            cb = GameManager.Instance.cashBalance.ToString();
            iTween.MoveTo(GameObject.Find("note" + num), iTween.Hash("x", -0.5383633f, "y", -2.68f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "amount_Out", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("card"), iTween.Hash("x", 1.511365f, "y", -0.88f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("receipt"), iTween.Hash("x", 1.513493f, "y", -0.01f, "time", 1f, "easetype", iTween.EaseType.linear));
            acountBalance.text = ab;
            cashBalance.text = cb;
            

            iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x", -8f, "y", 1.41f, "time", 1f, "easetype", iTween.EaseType.spring));
            iTween.MoveTo(GameObject.Find("succcesstext"), iTween.Hash("x", 0f, "y", 0.66f, "time", 5f, "easetype", iTween.EaseType.spring));
        }
        // The four branches form one chain, so "insufficient" is shown only when the account does
        // not cover the chosen note.
        else if (GameManager.Instance.accountBalance >= 5000 && num == 4)
        {
            GameObject.Find("isf").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

            for (int i = 1; i <= 4; i++)
            {
                GameObject.Find("n" + i).GetComponent<tk2dSprite>().color =  new Color(1,1,1,0);
            }
            for (int i = 1; i <= 4; i++)
            {
                GameObject.Find("n" + i).GetComponent<tk2dButton>().enabled = false;
                iTween.Pause(GameObject.Find("n" + i));
            }
            GameManager.Instance.accountBalance = GameManager.Instance.accountBalance - 5000;
            GameManager.Instance.cashBalance = GameManager.Instance.cashBalance + 5000;
            noteno = num;
            ab = GameManager.Instance.accountBalance.ToString();
            cb = GameManager.Instance.cashBalance.ToString();
            iTween.MoveTo(GameObject.Find("note" + num), iTween.Hash("x", -0.5383633f, "y", -2.68f,"time", 1f, "easetype", iTween.EaseType.linear,"oncomplete","amount_Out","oncompletetarget",gameObject));
            iTween.MoveTo(GameObject.Find("card"), iTween.Hash("x", 1.511365f, "y", -0.88f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("receipt"), iTween.Hash("x", 1.513493f, "y", -0.01f, "time", 1f, "easetype", iTween.EaseType.linear));
            acountBalance.text = ab;
            cashBalance.text = cb;
            iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x",-8f,"y",1.41f,"time",1f,"easetype",iTween.EaseType.spring));
            iTween.MoveTo(GameObject.Find("succcesstext"), iTween.Hash("x", 0f, "y", 0.66f, "time", 5f, "easetype", iTween.EaseType.spring));
        }
        else { GameObject.Find("isf").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1); Debug.Log("You have not Enough"); }
       
    }
    /// <summary>
    /// Makes the dispensed note, the card and the receipt tappable; each of their taps adds one to
    /// end.
    /// </summary>
    void amount_Out()
    {
        GameObject.Find("isf").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        Debug.Log("amount_Out");
        GameObject.Find("note" + noteno).GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("note" + noteno).AddComponent<ScaleBtnEffect>();

        GameObject.Find("card").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("card").AddComponent<ScaleBtnEffect>();
        // Routes the card's touch to destroyCard, so tapping the card now removes it and counts
        // toward end.
        GameObject.Find("card").GetComponent<tk2dButton>().TouchDown = "destroyCard";

        GameObject.Find("receipt").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("receipt").AddComponent<ScaleBtnEffect>(); 
    }

    /// <summary>
    /// Plays a random voice, counts the tap and removes the card.
    /// </summary>
    void destroyCard()
    {
        GameObject.Find("voice" + UnityEngine.Random.Range(1, 6)).GetComponent<AudioSource>().Play();
        end++;
        Destroy(GameObject.Find("card"));
    }

    /// <summary>
    /// Counts every tap, but removes the note only when num matches the note that was dispensed.
    /// </summary>
    void tap_Note(int num)
    {
        GameObject.Find("voice" + UnityEngine.Random.Range(1, 6)).GetComponent<AudioSource>().Play();
        end++;
        if (num == noteno)
        {
            Destroy(GameObject.Find("note" + noteno));
        }
    }

    /// <summary>
    /// Plays a random voice, counts the tap and removes the receipt.
    /// </summary>
    void tap_receipt()
    {
        GameObject.Find("voice" + UnityEngine.Random.Range(1, 6)).GetComponent<AudioSource>().Play();
        end++;
        Destroy(GameObject.Find("receipt"));
    }

    /// <summary>
    /// Calls showad, whose body is empty, then loads the scene at build index 2.
    /// </summary>
    void tab_OnNextForLevel2() 
    {
        Debug.Log("tab_OnNextForLevel2");
        showad();
        Application.LoadLevel(2);
    }

    public void showad()
    {
    }
    /// <summary>
    /// Polls the PIN length every frame to set the keypad state and watches end to finish the
    /// scene.
    /// </summary>
    void Update()
    {
        t = UnityEngine.Random.Range(1, 6);
        // At four digits: enables enter, adding ScaleBtnEffect only if it has none, and disables
        // all digits so no fifth can be typed; flag makes this happen once.
        if (lenght == 4 && !flag)
        {
            if (GameObject.Find("enter").GetComponent<ScaleBtnEffect>() == null)
                GameObject.Find("enter").AddComponent<ScaleBtnEffect>();
            GameObject.Find("enter").GetComponent<tk2dButton>().enabled = true;
            iTween.Resume(GameObject.Find("enter"));
            for (int i = 0; i <= 9; i++)
            {
                GameObject.Find("" + i).GetComponent<tk2dButton>().enabled = false;
                iTween.Pause(GameObject.Find("" + i));
            }
            flag = true;
        }
        // Below four digits: enter stays off and digits are on.
        if (lenght < 4 && !f1)
        {
            GameObject.Find("enter").GetComponent<tk2dButton>().enabled = false;
            iTween.Pause(GameObject.Find("enter"));
            for (int i = 0; i <= 9; i++)
            {
                GameObject.Find("" + i).GetComponent<tk2dButton>().enabled = true;
                iTween.Resume(GameObject.Find("" + i));
            }
            // At three digits f1 stops this block, so the digits are re-enabled on each frame only
            // until the third digit.
            if (lenght == 3)
            {
                f1 = true;
            }
        }
        // Clear turns on once there is at least one digit, until a correct PIN sets f2.
        if (lenght >= 1 && !f2)
        {
            GameObject.Find("clear").GetComponent<tk2dButton>().enabled = true;
            iTween.Resume(GameObject.Find("clear"));
        }
        // Three taps mean card, note and receipt are collected; end goes to 4 so the load is not
        // started again on later frames.
        if (end == 3)
        {
            Debug.Log("endddddddddddddddddd");
            end++;
            
            Application.LoadLevel(1);
        }
       
    }
}
