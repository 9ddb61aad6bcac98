/*
 * Pulses the objects market1 to market4. tap_Market stores its number as GameManager's
 * selected_category, then loads scene 8.
 */
using UnityEngine;

public class MarketSelection : MonoBehaviour {

	void Start () {
		
		for(int i=1;i<=4;i++)
		{
			iTween.ScaleTo(GameObject.Find("market"+i), iTween.Hash("x",0.35f,"y",0.35f,"time",0.5f,"delay",1f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		}
	}
	
	void tap_Market(int num)
	{
		GameManager.Instance.selected_category = num;
		Application.LoadLevel (8);

	}

	void Update () {
	
	}
}
