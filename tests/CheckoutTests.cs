/*
 * Plays the checkout round: the four items picked in the shop are scanned, priced on the
 * calculator, tagged and bagged, and the bill is taken from GameManager.Instance.cashBalance.
 * CheckoutScene sets the category and the picked items before it adds CashierCounter. ScanAndAdd
 * and TagAndBag use RunUntil to wait for each step the counter enables, rather than fixed times.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class CheckoutTests : Stage
{
	/// <summary>
	/// Forty sprite names, fpack1 to cpack10, in four groups of ten; the four item sprites draw
	/// from them.
	/// </summary>
	static readonly tk2dSpriteCollectionData Packs = new tk2dSpriteCollectionData(
		new[] { "fpack", "ipack", "tpack", "cpack" }.SelectMany(pack => Enumerable.Range(1, 10).Select(n => pack + n)).ToArray());
	static readonly tk2dSpriteCollectionData Tags = new tk2dSpriteCollectionData(
		Enumerable.Range(1, 8).Select(n => "tag" + n).ToArray());

	public CheckoutTests(ITestOutputHelper log) : base(log)
	{
	}

	/// <summary>
	/// The counter as the shopping round leaves it: four items of the chosen section, the tag and its
	/// price label, the scanner, the calculator keys and the end buttons.
	/// </summary>
	static void CheckoutScene()
	{
		GameManager.Instance.selected_category = 2;
		GameManager.Instance.usedvalues.AddRange(new[] { 3, 7, 1, 9 });
		GameObject counter = Place("CashierCounter");
		counter.AddComponent<CashierCounter>().sum = Text("sum");
		Sprite("etp");
		Sprite("Arrow");
		Sprite("ReaderRay");
		for (int i = 1; i <= 4; i++)
		{
			tk2dSprite item = Sprite("item" + i, -8f, -0.5f);
			item.tag = "item";
			item.Collection = Packs;
		}
		Sprite("Tag", 0.5f, -0.5f).Collection = Tags;
		Sprite("tagprice", 0.5f, -0.5f);
		Button("Machine", counter, "read");
		for (int n = 1; n <= 9; n++)
			Button("c_button" + n, counter, "tab_OnCalculator", n);
		Button("c_button+", counter, "tab_OnCalculator", 10);
		for (int i = 1; i <= 5; i++)
		{
			Place("voice" + i).AddComponent<AudioSource>();
			Place("sstar" + i).AddComponent<ParticleSystem>();
		}
		GameObject pa3 = Place("pa3");
		pa3.AddComponent<AudioSource>();
		pa3.AddComponent<ParticleSystem>();
		Place("pa4").AddComponent<ParticleSystem>();
		Button("lhomebtn", counter, "lhome_btn", enabled: true);
		Button("ratebtn", counter, "rate_btn", enabled: true);
		Button("retrybtn", counter, "retry_btn", enabled: true);
	}

	static bool Enabled(string button)
	{
		return GameObject.Find(button).GetComponent<tk2dButton>().enabled;
	}

	/// <summary>
	/// The calculator key that lights up for the scanned item's price, or 0.
	/// </summary>
	static int PriceKey()
	{
		// FirstOrDefault gives 0 when none of keys 1 to 9 is enabled, and that is how ScanAndAdd
		// tells that no price is lit yet.
		return Enumerable.Range(1, 9).FirstOrDefault(n => Enabled("c_button" + n));
	}

	/// <summary>
	/// Scans the item at the scanner, types its price and adds it: the tag can then be dragged.
	/// </summary>
	static int ScanAndAdd(int item)
	{
		RunUntil(() => Enabled("Machine"));
		Tap("Machine");
		RunUntil(() => PriceKey() != 0);
		int price = PriceKey();
		Tap("c_button" + price);
		RunUntil(() => Enabled("c_button+"));
		Tap("c_button+");
		// Tg1 to Tg4 and Tp1 to Tp4 are made by the counter, not placed here. A tag can be dragged
		// once a Drag component is on it.
		RunUntil(() => GameObject.Find("Tg" + item).GetComponent<Drag>() != null);
		EngineHost.Run(0.04f);
		return price;
	}

	static void TagAndBag(int item)
	{
		// The tag is dropped at (-1.25, -0.6). Only after that does the item get a Drag component,
		// and it is then dropped at (2, 1.4).
		Drag(GameObject.Find("Tg" + item), new Vector3(-1.25f, -0.6f, 0f));
		RunUntil(() => GameObject.Find("item" + item).GetComponent<Drag>() != null);
		EngineHost.Run(0.04f);
		Drag(GameObject.Find("item" + item), new Vector3(2f, 1.4f, 0f));
	}

	[Fact]
	public void FourItemsAreScannedTaggedAndBaggedAndTheBillIsCharged()
	{
		CheckoutScene();
		int bill = 0;
		for (int item = 1; item <= 4; item++)
		{
			bill += ScanAndAdd(item);
			Assert.Equal("Tg" + item, GameObject.Find("Tp" + item).transform.parent.name);
			// The sum label holds the running total: if the keys lit for the first two items are 4
			// and 6, it reads 4 and then 10.
			Assert.Equal(bill.ToString(), GameObject.Find("sum").GetComponent<tk2dTextMesh>().text);
			TagAndBag(item);
			Assert.Equal("item" + item, GameObject.Find("Tg" + item).transform.parent.name);
		}
		// The charge comes after all four items are bagged, so prices of 4, 6, 2 and 5 would leave
		// 220 - 17 = 203.
		RunUntil(() => GameManager.Instance.cashBalance != 220);
		Assert.Equal(220 - bill, GameManager.Instance.cashBalance);
		EngineHost.Run(1f);
		Assert.Equal(1.36f, GameObject.Find("retrybtn").transform.position.y, 3);

		Tap("retrybtn");
		EngineHost.Frame(0.02f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ATagReleasedOutsideItsZoneGoesBack()
	{
		CheckoutScene();
		ScanAndAdd(1);
		GameObject tag = GameObject.Find("Tg1");
		Vector3 start = tag.transform.position;
		Drag(tag, new Vector3(3f, 3f, 0f));
		EngineHost.Run(0.5f);
		Assert.Equal(start.x, tag.transform.position.x, 3);
		Assert.Equal(start.y, tag.transform.position.y, 3);
		// A tag dropped outside its zone is back at its start within 0.5 s and has no parent, and
		// the item never becomes draggable.
		Assert.Null(tag.transform.parent);
		Assert.Null(GameObject.Find("item1").GetComponent<Drag>());
	}
}
