using UnityEngine;

public class ExitDialog : MonoBehaviour {
	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so the slide-in starts once. The
		// flag records that the dialog is open.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			iTween.MoveTo(this.gameObject, iTween.Hash("position", Vector3.zero, "easeType", iTween.EaseType.easeOutQuad, "time", .3f ,"oncomplete","","oncompletetarget", this.gameObject));
			GameManager.Instance.b_ExitDialogEnable=true;
		}
	}
	
	void BtnYes()
	{
		Application.Quit();
	}
	void BtnNo()
	{
		GameManager.Instance.b_ExitDialogEnable=false;
		// Slides the dialog off to x = 10 and clears the flag. BtnRate does the same, then opens the
		// store page.
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(10f, 0, 0), "easeType", iTween.EaseType.easeOutQuad, "time", .3f ,"oncomplete","","oncompletetarget", this.gameObject));
	}
	void BtnRate()
	{
		GameManager.Instance.b_ExitDialogEnable=false;
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(10f, 0, 0), "easeType", iTween.EaseType.easeOutQuad, "time", .3f ,"oncomplete","","oncompletetarget", this.gameObject));
		TsAdsManager.RateUs();
	}
	
}
