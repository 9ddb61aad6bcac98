// The start: does the engine's part for the main menu. It builds the menu's placeholder objects, runs
// the intro, taps Rate and Play through their buttons and ends once level 1 has been loaded. What the
// game prints is the output.
using UnityEngine;

static class Program
{
	static GameObject Place(string name, float x, float y)
	{
		GameObject placed = new GameObject(name);
		placed.transform.position = new Vector3(x, y, 0f);
		return placed;
	}

	static void Button(string name, float x, float y, GameObject target, string message)
	{
		tk2dButton button = Place(name, x, y).AddComponent<tk2dButton>();
		button.TouchDown = message;
		button.target = target;
	}

	static int Main()
	{
		EngineHost.Clear(0);
		TsAdsManager ads = Place("TsAdsManager", 0f, 0f).AddComponent<TsAdsManager>();
		ads.PSBannerID = "banner-unit";
		ads.PSInterstitialID = "interstitial-unit";
		ads.PSUnityID = "unity-game";
		ads.GooglePackage = "com.example.moneygame";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameAccount = AccountName.JalvaNex;
		ads.GameGenre = GameType.Game2D;
		Place("bg", 0f, 0f).AddComponent<AudioSource>();
		GameObject menu = Place("MainMenu", 0f, 0f);
		menu.AddComponent<MainMenu>();
		Place("title", -1.89f, 6f);
		Place("character", 9f, -1.27f);
		Button("playbtn", -2.16f, -6f, menu, "tab_OnPlay");
		Button("ratebtn", -1f, -6f, menu, "tab_OnRate");
		Place("dollar", 9f, -1.67f);
		Place("ExitDialog", 10f, 0f).AddComponent<ExitDialog>();

		EngineHost.Run(5.5f);
		foreach (string name in new[] { "title", "character", "playbtn", "ratebtn", "dollar" })
			Debug.Log(name + " came in to " + GameObject.Find(name).transform.position);
		EngineHost.Tap(GameObject.Find("ratebtn"));
		EngineHost.Tap(GameObject.Find("playbtn"));
		EngineHost.Frame(0.02f);
		return Application.loadedLevel == 1 ? 0 : 1;
	}
}
