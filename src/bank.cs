using UnityEngine;

/// <summary>
/// Bank selection menu; tapping bank 1 or 2 loads that bank's scene.
/// </summary>
public class bank : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		TsAdsManager.InitializeAdmobInterstitial();
	}
	
	/// <summary>
	/// Values other than 1 and 2 do nothing.
	/// </summary>
	void tap_bank(int num){
		if(num==1) {
			Application.LoadLevel(3);
		}
		if(num==2) {
			Application.LoadLevel(4);
		}
	}
	
	void home_btn()
	{
		Debug.Log("home_btn  :");
		Application.LoadLevel(1);
		
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
