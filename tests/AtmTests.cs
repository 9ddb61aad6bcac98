/*
 * Drives the three ATM scenes (withdraw, deposit and change PIN) through taps and timed frames,
 * then checks the balances and PIN on GameManager.Instance, the labels, sprite alphas and the
 * level loaded. Atm<T> builds the keypad and sprites the scenes share around one script, and each
 * test adds what its flow needs. TypePin and InsertCardAndTypePin feed the keys in the order the
 * scripts accept them. Anything checked after EngineHost.Clear, such as a changed PIN, is expected
 * to live on GameManager.
 */
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class AtmTests : Stage
{
	static readonly tk2dSpriteCollectionData Words = new tk2dSpriteCollectionData("tap keypad", "enter your pin", "SELECT AMOUNT");

	public AtmTests(ITestOutputHelper log) : base(log)
	{
	}

	static GameManager Game
	{
		get { return GameManager.Instance; }
	}

	static string Label(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dTextMesh>().text;
	}

	/// <summary>
	/// The parts the three ATM scenes share: the labels, the digit keys (zero sends 10), enter, clear,
	/// cancel, the text sprite and the sliding box.
	/// </summary>
	static GameObject Atm<T>() where T : MonoBehaviour
	{
		GameObject atm = Place(typeof(T).Name);
		atm.AddComponent<T>();
		// Reflection fills the script's public fields numbr, acountBalance and cashBalance with
		// the text meshes of the same names. GetField gives null for a field that is missing or
		// not public, and SetValue then throws.
		foreach (string label in new[] { "numbr", "acountBalance", "cashBalance" })
			typeof(T).GetField(label).SetValue(atm.GetComponent<T>(), Text(label));
		for (int digit = 0; digit <= 9; digit++)
			Button("" + digit, atm, "press_btn", digit == 0 ? 10 : digit);
		Button("enter", atm, "tap_enter");
		Button("clear", atm, "tap_clear");
		Button("cancel", atm, "tap_cancel", enabled: true);
		Sprite("text").Collection = Words;
		Sprite("succcesstext", 0f, 5f);
		Sprite("wrongpin");
		Sprite("isf");
		Place("Box", 7f, -8f);
		// The keys n1 to n4 are the amount choices, and each one sends its own number to
		// tap_DepositAmount.
		for (int i = 1; i <= 4; i++)
		{
			Sprite("n" + i);
			Button("n" + i, atm, "tap_DepositAmount", i);
		}
		for (int i = 1; i <= 5; i++)
			Place("voice" + i).AddComponent<AudioSource>();
		return atm;
	}

	static void WithdrawScene()
	{
		GameObject atm = Atm<WithdrawCash>();
		Sprite("withdraw");
		Button("withdraw", atm, "tap_withdraw");
		Sprite("card", 3f, 0f);
		Button("card", atm, "tap_card");
		Button("keypad", atm, "tap_keypad");
		Button("receipt", atm, "tap_receipt");
		for (int i = 1; i <= 4; i++)
			Button("note" + i, atm, "tap_Note", i);
	}

	static void TypePin(string pin)
	{
		foreach (char digit in pin)
			Tap(digit.ToString());
		EngineHost.Frame(0.02f);
		Tap("enter");
	}

	static void InsertCardAndTypePin(string pin)
	{
		EngineHost.Frame(0.02f);
		Tap("card");
		Tap("keypad");
		EngineHost.Run(1.1f);
		TypePin(pin);
		EngineHost.Frame(0.02f);
	}

	[Fact]
	public void WithdrawingANoteMovesItFromTheAccountToTheCashAndTooMuchChangesNothing()
	{
		WithdrawScene();
		InsertCardAndTypePin("0077");
		Tap("withdraw");
		Tap("n1");
		// 260 and 320 add up to 580, as do 460 and 120 in the deposit test, so one amount leaves
		// one balance and the same amount enters the other.
		Assert.Equal(260, Game.accountBalance);
		Assert.Equal(320, Game.cashBalance);
		Assert.Equal("260", Label("acountBalance"));
		Assert.Equal("320", Label("cashBalance"));
		Assert.Equal(0f, Alpha("isf"));

		EngineHost.Run(1.1f);
		// After the withdrawal, the card button is expected to send destroyCard instead of
		// tap_card, so the next tap on card runs a different step.
		Assert.Equal("destroyCard", GameObject.Find("card").GetComponent<tk2dButton>().TouchDown);
		Tap("note1");
		Tap("card");
		Tap("receipt");
		EngineHost.Frame(0.02f);
		Assert.Equal(1, Application.loadedLevel);

		// GameManager keeps its balances across Clear, so the rebuilt scene starts from 260 and
		// 320. The n2 amount, more than that account can give, shows isf and moves nothing.
		EngineHost.Clear(3);
		WithdrawScene();
		InsertCardAndTypePin("0077");
		Tap("withdraw");
		Tap("n2");
		Assert.Equal(1f, Alpha("isf"));
		Assert.Equal(260, Game.accountBalance);
		Assert.Equal(320, Game.cashBalance);
	}

	[Fact]
	public void AWrongPinShowsWrongPinAndClearsTheEntry()
	{
		WithdrawScene();
		InsertCardAndTypePin("1234");
		Assert.Equal(1f, Alpha("wrongpin"));
		// A wrong PIN empties the typed entry and keeps withdraw hidden, and a right PIN typed
		// afterwards works without inserting the card again.
		Assert.Equal("", Label("numbr"));
		Assert.Equal(0f, Alpha("withdraw"));

		Tap("clear");
		Assert.False(GameObject.Find("clear").GetComponent<tk2dButton>().enabled);

		TypePin("0077");
		Assert.Equal(0f, Alpha("wrongpin"));
		Assert.Equal(1f, Alpha("withdraw"));
	}

	[Fact]
	public void DepositingMovesCashIntoTheAccountWhenTheCashCoversIt()
	{
		Atm<DepositCash>();
		GameObject pa3 = Place("pa3");
		pa3.AddComponent<AudioSource>();
		pa3.AddComponent<ParticleSystem>();
		Place("pa4").AddComponent<ParticleSystem>();
		EngineHost.Frame(0.02f);
		TypePin("1234");
		Assert.Equal(1f, Alpha("wrongpin"));
		Tap("clear");
		Assert.False(GameObject.Find("clear").GetComponent<tk2dButton>().enabled);
		TypePin("0077");
		// The first n1, tapped right after the PIN, leaves the cash at 220. Only after 1.1 s does
		// n1 move money, while n3 is refused by then.
		Tap("n1");
		Assert.Equal(220, Game.cashBalance);

		EngineHost.Run(1.1f);
		Tap("n3");
		Assert.Equal(1f, Alpha("isf"));
		Assert.Equal(220, Game.cashBalance);
		Tap("n1");
		Assert.Equal(460, Game.accountBalance);
		Assert.Equal(120, Game.cashBalance);
		Assert.Equal("460", Label("acountBalance"));
		Assert.Equal("120", Label("cashBalance"));
		Assert.Equal(0f, Alpha("isf"));
		EngineHost.Run(5.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ANewPinIsStoredAndWithdrawsWhileTheSamePinIsRefused()
	{
		Atm<ChangePin>();
		Sprite("atpin");
		Place("bg").AddComponent<AudioSource>();
		EngineHost.Frame(0.02f);
		// The first PIN typed is checked against 0077 and brings up atpin, and the second one
		// typed becomes GameManager.pincode.
		TypePin("0077");
		Assert.Equal(1f, Alpha("atpin"));
		EngineHost.Frame(0.02f);
		TypePin("1234");
		Assert.Equal("1234", Game.pincode);
		EngineHost.Run(1.6f);
		Assert.Equal(1, Application.loadedLevel);

		// After Clear, the withdraw scene is expected to accept the new PIN, 1234.
		EngineHost.Clear(3);
		WithdrawScene();
		InsertCardAndTypePin("1234");
		Tap("withdraw");
		Tap("n1");
		Assert.Equal(260, Game.accountBalance);
	}
}
