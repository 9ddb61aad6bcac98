using System;
using System.IO;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with the game's starting balances and PIN, and builds the
/// placeholder objects its job looks up. What the game printed is in Output and in the test's log; a
/// test fails if a script threw.
/// </summary>
public abstract class Stage : IDisposable
{
	readonly ITestOutputHelper log;
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();

	protected Stage(ITestOutputHelper log)
	{
		this.log = log;
		Console.SetOut(printed);
		EngineHost.Clear();
		GameManager game = GameManager.Instance;
		game.accountBalance = 360;
		game.cashBalance = 220;
		game.pincode = "0077";
		game.b_ExitDialogEnable = false;
		game.selected_category = 2;
		game.usedvalues.Clear();
	}

	protected string Output
	{
		get { return printed.ToString(); }
	}

	public void Dispose()
	{
		GameManager game = GameManager.Instance;
		Console.WriteLine("At the end: account balance " + game.accountBalance + ", cash balance " + game.cashBalance + ", PIN " + game.pincode + ", level " + Application.loadedLevel);
		Console.SetOut(console);
		log.WriteLine(printed.ToString());
		Assert.Empty(EngineHost.Errors);
	}

	protected static GameObject Place(string name, float x = 0f, float y = 0f, GameObject parent = null)
	{
		GameObject placed = new GameObject(name);
		if (parent != null)
			placed.transform.parent = parent.transform;
		placed.transform.localPosition = new Vector3(x, y, 0f);
		return placed;
	}

	protected static tk2dSprite Sprite(string name, float x = 0f, float y = 0f, GameObject parent = null)
	{
		return Place(name, x, y, parent).AddComponent<tk2dSprite>();
	}

	/// <summary>
	/// A button as a scene sets it up: the message it sends on a touch, to which object, with which value.
	/// </summary>
	protected static tk2dButton Button(string name, GameObject target, string message, object value = null, bool enabled = false)
	{
		GameObject placed = GameObject.Find(name) ?? Place(name);
		tk2dButton button = placed.AddComponent<tk2dButton>();
		button.TouchDown = message;
		button.target = target;
		button.value = value;
		button.enabled = enabled;
		return button;
	}

	protected static tk2dTextMesh Text(string name)
	{
		return Place(name).AddComponent<tk2dTextMesh>();
	}

	protected static void Tap(string name)
	{
		EngineHost.Tap(GameObject.Find(name));
	}

	/// <summary>
	/// Presses the pointer on the object, moves it to a world point for a few frames and lets go.
	/// </summary>
	protected static void Drag(GameObject dragged, Vector3 to)
	{
		EngineHost.Press(dragged);
		EngineHost.MovePointer(to);
		EngineHost.Run(0.06f);
		EngineHost.Release();
	}

	protected static float Alpha(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	}

	/// <summary>
	/// Runs frames until the condition holds, failing after the given time.
	/// </summary>
	protected static void RunUntil(Func<bool> done, float seconds = 10f)
	{
		for (float waited = 0f; !done(); waited += 0.02f)
		{
			Assert.True(waited < seconds, "the game did not get there in " + seconds + " s");
			EngineHost.Frame(0.02f);
		}
	}
}
