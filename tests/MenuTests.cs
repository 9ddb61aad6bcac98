/*
 * Checks the main menu intro and play button, the exit dialog opened with Escape, the first start
 * of the ads manager, and the bank buttons. What the engine and the ad classes print is read back
 * from Output, so the tests search or count lines there to see what was called.
 */
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class MenuTests : Stage
{
	public MenuTests(ITestOutputHelper log) : base(log)
	{
	}

	static GameObject MainMenuScene()
	{
		GameObject menu = Place("MainMenu");
		menu.AddComponent<MainMenu>();
		Place("bg").AddComponent<AudioSource>();
		Place("title", -1.89f, 6f);
		Place("character", 9f, -1.27f);
		Place("dollar", 9f, -1.67f);
		Button("playbtn", menu, "tab_OnPlay", enabled: true);
		Button("ratebtn", menu, "tab_OnRate", enabled: true);
		return menu;
	}

	/// <summary>
	/// The ads manager as the main menu holds it, on its first start in the game.
	/// </summary>
	static void AdsManager(AMPosition position, AccountName account)
	{
		// FirstTimeFlag is static and shared by every TsAdsManager. Clearing it makes the one
		// placed next act as the first start.
		TsAdsManager.FirstTimeFlag = false;
		TsAdsManager ads = Place("TsAdsManager").AddComponent<TsAdsManager>();
		ads.PSBannerID = "banner-unit";
		ads.PSInterstitialID = "interstitial-unit";
		ads.PSUnityID = "unity-game";
		ads.GooglePackage = "com.example.moneygame";
		ads.BannerPosition = position;
		ads.GameAccount = account;
		ads.GameGenre = GameType.Game2D;
	}

	static GameObject ExitDialogScene()
	{
		AdsManager(AMPosition.Bottom, AccountName.JalvaNex);
		GameObject dialog = Place("ExitDialog", 10f, 0f);
		dialog.AddComponent<ExitDialog>();
		Button("yes", dialog, "BtnYes", enabled: true);
		Button("rate", dialog, "BtnRate", enabled: true);
		return dialog;
	}

	[Fact]
	public void IntroSlidesTheTitleInAndPlayLoadsLevelOne()
	{
		MainMenuScene();
		EngineHost.Run(1.5f);
		Assert.True(GameObject.Find("bg").GetComponent<AudioSource>().isPlaying);
		// After 1.5 s the title has slid from y 6 down to about -0.043.
		Assert.Equal(-0.0426f, GameObject.Find("title").transform.position.y, 3);

		Tap("playbtn");
		EngineHost.Frame(0.02f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void EscapeOpensTheExitDialogAndItsRateButtonOpensTheStorePage()
	{
		GameObject dialog = ExitDialogScene();
		// Escape is held for 0.1 s and then released, and within 0.4 s the dialog slides from x 10
		// to 0.
		EngineHost.HoldKey(KeyCode.Escape);
		EngineHost.Run(0.1f);
		EngineHost.ReleaseKey(KeyCode.Escape);
		EngineHost.Run(0.4f);
		Assert.Equal(0f, dialog.transform.position.x, 3);
		Assert.True(GameManager.Instance.b_ExitDialogEnable);

		Tap("rate");
		EngineHost.Run(0.4f);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		// Rate closes the dialog, opens the store page for GooglePackage and slides the dialog
		// back to x 10.
		Assert.Contains("OpenURL market://details?id=com.example.moneygame", Output);
		Assert.Equal(10f, dialog.transform.position.x, 3);

		Tap("yes");
		Assert.Contains("the game quits", Output);
	}

	[Fact]
	public void RateOpensNothingWhileTheExitDialogIsOpen()
	{
		ExitDialogScene();
		MainMenuScene();
		// Holding Escape for one frame opens the exit dialog, and while it is open the menu's rate
		// button opens nothing.
		EngineHost.HoldKey(KeyCode.Escape);
		EngineHost.Frame(0.02f);
		Tap("ratebtn");
		Assert.DoesNotContain("OpenURL", Output);
	}

	[Fact]
	public void TheFirstStartSetsUpEveryAdServiceOnce()
	{
		AdsManager(AMPosition.Top, AccountName.BrameFen);
		EngineHost.Frame(0.02f);
		Place("second").AddComponent<TsAdsManager>();
		EngineHost.Frame(0.02f);
		// Splitting on SmartBanner gives one more piece than there are matches, so Length - 1 = 1
		// means the second TsAdsManager set up no banner.
		Assert.Equal(1, Output.Split("SmartBanner").Length - 1);
		Assert.Contains("AdMob banner banner-unit: SmartBanner at Top", Output);
		Assert.Contains("AdMob interstitial interstitial-unit: loads a child-directed request", Output);
		Assert.Contains("Unity Ads: initialize game unity-game", Output);
		Assert.Contains("Chartboost: cache interstitial", Output);

		// The Unity Ads class here never reports ready, and ShowUnityAd is expected to show the
		// AdMob interstitial instead.
		TsAdsManager.ShowUnityAd();
		Assert.Contains("AdMob interstitial interstitial-unit: show", Output);
		TsAdsManager.LoadMoreFun();
		Assert.Contains("OpenURL market://search?q=pub:Example Publisher Three", Output);
	}

	[Fact]
	public void EachBankButtonLoadsItsLevel()
	{
		AdsManager(AMPosition.Bottom, AccountName.JalvaNex);
		EngineHost.Frame(0.02f);
		// Each pair is a button and the level it should load: bank1 loads 3, bank2 loads 4, and 0
		// stands for home, which loads 1.
		foreach (int[] pick in new[] { new[] { 1, 3 }, new[] { 2, 4 }, new[] { 0, 1 } })
		{
			EngineHost.Clear(2);
			GameObject choice = Place("bank");
			choice.AddComponent<bank>();
			Button("bank1", choice, "tap_bank", 1, true);
			Button("bank2", choice, "tap_bank", 2, true);
			Button("other", choice, "tap_bank", 5, true);
			Button("home", choice, "home_btn", enabled: true);
			EngineHost.Frame(0.02f);
			// The other button, which sends 5, loads level 2 in every round.
			Tap("other");
			EngineHost.Frame(0.02f);
			Assert.Equal(2, Application.loadedLevel);
			Tap(pick[0] == 0 ? "home" : "bank" + pick[0]);
			EngineHost.Frame(0.02f);
			Assert.Equal(pick[1], Application.loadedLevel);
		}
		// Four interstitial loads are expected in all, over the first start and the three rounds.
		Assert.Equal(4, Output.Split("AdMob interstitial interstitial-unit: loads").Length - 1);
	}
}
