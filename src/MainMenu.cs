/*
 * Runs the title scene. Start plays the background audio, pulses the title with a ping-pong
 * elastic scale, slides the title, character, play, rate and dollar objects in one second apart,
 * then leaves fullscreen.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	void Start () {
		GameObject.Find("bg").GetComponent< AudioSource > ().Play ();
		iTween.ScaleTo(GameObject.Find("title"), iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"delay",1f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		objects_ComeInside();
		Screen.fullScreen = false;
		
	}
	void objects_ComeInside()
	{
		Debug.Log("objects_ComeInside");
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("x" , -1.89f,"y",-.04264319f,"time",1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("character"),iTween.Hash("x" ,3.514499f,"y",-1.272273f,"time",1f,"delay",1.0f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("playbtn"),iTween.Hash("x" ,-2.160716f,"y",-2.52555f,"time",1f,"delay",2.0f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("ratebtn"),iTween.Hash("x" ,-1.002026f,"y",-2.572843f,"time",1f,"delay",3.0f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("dollar"),iTween.Hash("x" ,2.462219f,"y",-1.674267f,"time",1f,"delay",4.0f,"easetype",iTween.EaseType.spring));
	}
	
	void tab_OnPlay()
	{
		Debug.Log ("tab_OnPlay");
		// Loads the scene at build index 1.
		Application.LoadLevel (1);
	}

	void tab_OnRate()
	{
		TsAdsManager.RateUs ();
		Debug.Log ("tab_Onrate");
	}
	
	void Update () 
	{
		// Set again on every frame, so the screen stays landscape left even if the orientation is
		// changed elsewhere.
		Screen.orientation = ScreenOrientation.LandscapeLeft;

	}
}
