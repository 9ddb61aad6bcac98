/*
 * Credits notes caught by the cash collider in a mini game to the account balance in GameManager.
 * OnTriggerEnter2D acts only on the object named "cashcollider", for "hintnote"-tagged colliders
 * while MiniGame.cash is true, and clears that flag before scoring. It parks the note under
 * MiniGame, adds points to the static nscore, passes only the newly added points into the balance
 * and then calls MiniGame.scorePlus. Start resets the static score on each instance, and
 * insideBasket lowers two sprites and asks ItemSelection for its next button.
 */
using UnityEngine;

public class cashBox : MonoBehaviour
{
    public int counter;
    /// <summary>
    /// Static, so shared by every cashBox; each Start sets it back to 0.
    /// </summary>
    public static int nscore;
    public static string notescore;

    void Start()
    {
        counter = 0;
        notescore = "";
        nscore = 0;
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        Debug.Log("check1");
        if (gameObject.name == "cashcollider")
        {
            Debug.Log("check2");
            if (other.tag == "hintnote" && MiniGame.cash)
            {
                Debug.Log("check"); 
                // Cleared before scoring so further trigger entries are ignored while it stays
                // false.
                MiniGame.cash = false;
                Destroy(other.GetComponent<BoxCollider>());
                other.transform.parent = GameObject.Find("MiniGame").transform;
                other.gameObject.transform.localPosition = new Vector2(-6.41f, -1.279244f);
                int before = nscore;

                // Points depend on which named hintnote objects exist in the scene at this moment;
                // the three checks are independent, so if all groups exist one catch adds 100 + 10
                // + 50 = 160.
                if (GameObject.Find("hintnote1") || GameObject.Find("hintnote2") || GameObject.Find("hintnote3"))
                {
                    nscore = nscore + 100;
                }
                if (GameObject.Find("hintnote4") || GameObject.Find("hintnote5") || GameObject.Find("hintnote6"))
                {
                    nscore = nscore + 10;
                }
                if (GameObject.Find("hintnote7") || GameObject.Find("hintnote8"))
                {
                    nscore = nscore + 50;

                }
                // nscore is the running total; only this catch's points go into accountBalance, so catches
                // worth 100 then 10 add 100 and then 10.
                GameManager.Instance.accountBalance = GameManager.Instance.accountBalance + nscore - before;
                notescore = nscore.ToString();

                // Called after the balance update, so MiniGame sees the new totals.
                GameObject.Find("MiniGame").GetComponent<MiniGame>().scorePlus();
            }
        }

    }
    /// <summary>
    /// Moves the popup and Thought sprites to sorting order -2 and asks ItemSelection to show its
    /// next button.
    /// </summary>
    void insideBasket()
    {
        Debug.Log("insideBasket");
        GameObject.Find("popup").GetComponent<tk2dSprite>().SortingOrder = -2;
        GameObject.Find("Thought").GetComponent<tk2dSprite>().SortingOrder = -2;
        GameObject.Find("ItemSelection").GetComponent<ItemSelection>().comeNextBtn();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
