using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class MiniGameTests : Stage
{
	static readonly float[] Floor = { 1.5f, 2.2f, 2.9f, -1.5f, -2.2f, -2.9f, 0.8f, -0.8f };

	public MiniGameTests(ITestOutputHelper log) : base(log)
	{
	}

	/// <summary>
	/// The claw game laid out as the scripts assume: stand &gt; pickerrod &gt; picker holding note1..note8
	/// at the claw's tip, the hintnotes on the floor, the cash box below the middle, the joystick, the
	/// buttons and the pause menu.
	/// </summary>
	static void MiniGameScene()
	{
		GameObject game = Place("MiniGame");
		game.AddComponent<MiniGame>().acountBalance = Text("score");
		game.AddComponent<countdowntimer>().text = Text("timer");
		Text("Label");
		GameObject stand = Place("stand", 0f, 2f);
		GameObject picker = Place("picker", 0f, -0.5f, Place("pickerrod", 0f, 0.18f, stand));
		for (int i = 1; i <= 8; i++)
		{
			Sprite("note" + i, 0f, -0.2f, picker);
			tk2dSprite hint = Sprite("hintnote" + i, Floor[i - 1], 0.3f);
			hint.tag = "hintnote";
			hint.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
		}
		GameObject box = Place("cashcollider", 0f, 0.3f);
		box.transform.localScale = new Vector3(1.5f, 0.5f, 1f);
		box.AddComponent<BoxCollider2D>();
		box.AddComponent<CollisionScript>();
		Place("joystick", 0f, -2.531555f);
		Sprite("downbtn");
		Button("downbtn", game, "tap_pushDownBtn", enabled: true);
		Button("pausebtn", game, "tap_pausebtn", enabled: true);
		Button("homebtn", game, "home_btn", enabled: true);
		for (int i = 1; i <= 3; i++)
		{
			Sprite("db" + i);
			Button("db" + i, game, "tap_PauseListMenu", i);
			Sprite("dbtext" + i);
		}
		Sprite("lobg");
		Sprite("succcesstext", 0f, 3f);
		GameObject shine = Place("ShineP");
		shine.AddComponent<ParticleSystem>();
		shine.AddComponent<AudioSource>();
		for (int i = 1; i <= 5; i++)
			Place("voice" + i).AddComponent<AudioSource>();
		Place("pa3").AddComponent<ParticleSystem>();
		Place("pa4").AddComponent<ParticleSystem>();
		EngineHost.Frame(0.02f);
	}

	static float StandX
	{
		get { return GameObject.Find("stand").transform.position.x; }
	}

	static int Timer
	{
		get { return int.Parse(GameObject.Find("timer").GetComponent<tk2dTextMesh>().text); }
	}

	/// <summary>
	/// Holds the joystick to one side until the stand has got to x.
	/// </summary>
	static void MoveStand(float x)
	{
		bool right = x > StandX;
		GameObject joystick = GameObject.Find("joystick");
		EngineHost.Press(joystick);
		EngineHost.MovePointer(joystick.transform.position + new Vector3(right ? 0.2f : -0.2f, 0f, 0f));
		RunUntil(() => right ? StandX >= x : StandX <= x);
		EngineHost.Release();
	}

	/// <summary>
	/// Catches the note lying at x and drops it in the cash box, until the score label shows the score.
	/// </summary>
	static void CatchAndDrop(float x, string note, string score)
	{
		MoveStand(x);
		Tap("downbtn");
		RunUntil(() => GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled);
		Assert.Equal("picker", GameObject.Find(note).transform.parent.name);
		MoveStand(0f);
		Tap("downbtn");
		RunUntil(() => !MiniGame.cash);
		Assert.Equal(score, GameObject.Find("score").GetComponent<tk2dTextMesh>().text);
	}

	static void PlayUntilTimeIsUp()
	{
		RunUntil(() => Application.loadedLevel == 1, 70f);
	}

	[Fact]
	public void ACaughtNoteScoresInTheCashBoxAndTimeUpPaysItIntoTheAccount()
	{
		MiniGameScene();
		CatchAndDrop(1.5f, "hintnote1", "100$");
		Assert.Equal(360, GameManager.Instance.accountBalance);
		PlayUntilTimeIsUp();
		Assert.Equal(460, GameManager.Instance.accountBalance);
	}

	[Fact]
	public void ThePauseMenuStopsTheTimerAndResumesOrRestarts()
	{
		MiniGameScene();
		EngineHost.Run(1f);
		Tap("pausebtn");
		int paused = Timer;
		Assert.Equal(1f, Alpha("db2"));
		EngineHost.Run(2f);
		Assert.Equal(paused, Timer);
		Assert.Null(GameObject.Find("joystick").GetComponent<MiniGameDrag>());

		Tap("db2");
		EngineHost.Run(2f);
		Assert.InRange(paused - Timer, 1, 3);
		Assert.NotNull(GameObject.Find("joystick").GetComponent<MiniGameDrag>());

		Tap("pausebtn");
		Tap("db3");
		EngineHost.Frame(0.02f);
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void PauseHoldsTheDescendingRodUntilPlayResumes()
	{
		MiniGameScene();
		Tap("downbtn");
		EngineHost.Run(0.3f);
		Tap("pausebtn");
		Transform rod = GameObject.Find("pickerrod").transform;
		float held = rod.localPosition.y;
		EngineHost.Run(2f);
		Assert.Equal(held, rod.localPosition.y);
		Assert.False(GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled);

		Tap("db2");
		RunUntil(() => GameObject.Find("downbtn").GetComponent<tk2dButton>().enabled);
		Assert.Equal(0.18f, rod.localPosition.y, 3);
	}

	/// <summary>
	/// The cash box's own script in the collider's place puts each catch's points into the account once;
	/// the score label shows CollisionScript's score, which stays 0.
	/// </summary>
	[Fact]
	public void TheCashBoxPaysEachCatchIntoTheAccountOnce()
	{
		MiniGameScene();
		GameObject box = GameObject.Find("cashcollider");
		Object.Destroy(box.GetComponent<CollisionScript>());
		box.AddComponent<cashBox>();
		CatchAndDrop(1.5f, "hintnote1", "0$");
		Assert.Equal(520, GameManager.Instance.accountBalance);
		EngineHost.Run(0.5f);
		CatchAndDrop(-1.5f, "hintnote4", "0$");
		Assert.Equal(680, GameManager.Instance.accountBalance);
	}

	[Fact]
	public void ASecondRoundPaysOnlyItsOwnCatch()
	{
		MiniGameScene();
		CatchAndDrop(1.5f, "hintnote1", "100$");
		PlayUntilTimeIsUp();
		EngineHost.Clear(6);
		MiniGameScene();
		CatchAndDrop(-1.5f, "hintnote4", "10$");
		PlayUntilTimeIsUp();
		Assert.Equal(470, GameManager.Instance.accountBalance);
	}
}
