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

	[Fact]
	public void IntroSlidesTheTitleInAndPlayLoadsLevelOne()
	{
		MainMenuScene();
		EngineHost.Run(1.5f);
		Assert.True(GameObject.Find("bg").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(-0.0426f, GameObject.Find("title").transform.position.y, 3);

		Tap("playbtn");
		EngineHost.Frame(0.02f);
		Assert.Equal(1, Application.loadedLevel);
	}
}
