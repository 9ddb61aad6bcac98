/*
 * Plays the shop round: a section is chosen, the item the child's bubble asks for is dragged into
 * the basket four times, and an item released elsewhere goes back. ShopScene builds all four
 * shelves of ten items and sets GameManager.selected_category before ItemSelection starts. Wanted
 * reads the bubble's sprite id to find which shelf object to drag next.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class MarketTests : Stage
{
	static readonly string[] Sections = { "food", "icecream", "toy", "cosmetic" };
	/// <summary>
	/// The sprite ids follow this order: food1 to food10 are 0 to 9, icecream1 is 10, and so on up
	/// to cosmetic10 at 39.
	/// </summary>
	static readonly tk2dSpriteCollectionData Shelves = new tk2dSpriteCollectionData(
		Sections.SelectMany(section => Enumerable.Range(1, 10).Select(n => section + n)).ToArray());

	public MarketTests(ITestOutputHelper log) : base(log)
	{
	}

	/// <summary>
	/// The shop: four sections of ten shelf items, the bubble, the arrow, the basket with its
	/// collider, and the next button.
	/// </summary>
	static void ShopScene(int section)
	{
		GameManager.Instance.selected_category = section;
		GameObject shop = Place("ItemSelection");
		ItemSelection selection = shop.AddComponent<ItemSelection>();
		GameObject[] shelves = new GameObject[4];
		for (int s = 0; s < 4; s++)
		{
			shelves[s] = Place(Sections[s] + "s");
			for (int n = 1; n <= 10; n++)
			{
				// The items sit at x = n * 0.5 - 5.5, from -5 for n = 1 up to 0 for n = 10, as
				// children of their section's shelf object.
				tk2dSprite item = Sprite(Sections[s] + n, n * 0.5f - 5.5f, 1.5f, shelves[s]);
				item.tag = Sections[s];
				item.Collection = Shelves;
				// Each sprite id matches the item's own name, and that is what lets Wanted map the
				// bubble back to an object.
				item.spriteId = Shelves.GetSpriteIdByName(item.name);
			}
		}
		selection.Food = shelves[0];
		selection.Icecream = shelves[1];
		selection.Toy = shelves[2];
		selection.Cosmetic = shelves[3];
		Place("basket", 8f, -2f);
		Place("Kid", -8f, -2f);
		Sprite("Thought").Collection = Shelves;
		Sprite("popup");
		Sprite("Arrow");
		GameObject basket = Place("collider", 3.7f, -1.5f);
		basket.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
		basket.AddComponent<BoxCollider>();
		basket.AddComponent<CollisionScript>();
		for (int i = 1; i <= 5; i++)
			Place("voice" + i).AddComponent<AudioSource>();
		Place("star1").AddComponent<ParticleSystem>();
		Place("nextbtn", 4f, 6f);
		Button("nextbtn", shop, "tab_OnNextForLevel9", enabled: true);
		EngineHost.Run(1.2f);
	}

	/// <summary>
	/// The shelf item whose sprite the bubble shows.
	/// </summary>
	static GameObject Wanted()
	{
		// For example, a bubble spriteId of 12 gives the name icecream3, which Find then returns.
		return GameObject.Find(Shelves.spriteNames[GameObject.Find("Thought").GetComponent<tk2dSprite>().spriteId]);
	}

	static void DropInBasket(GameObject item)
	{
		Drag(item, GameObject.Find("collider").transform.position);
	}

	[Fact]
	public void ASectionButtonChoosesTheSectionAndLoadsTheShop()
	{
		GameObject market = Place("MarketSelection");
		market.AddComponent<MarketSelection>();
		for (int i = 1; i <= 4; i++)
			Button("market" + i, market, "tap_Market", i, true);
		EngineHost.Run(1.5f);
		Assert.Equal(0.35f, GameObject.Find("market4").transform.localScale.x, 2);

		// market3 picks section 3 and loads level 8.
		Tap("market3");
		EngineHost.Frame(0.02f);
		Assert.Equal(3, GameManager.Instance.selected_category);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void FourWantedItemsInTheBasketBringTheNextButton()
	{
		ShopScene(2);
		// Sections count from 1, so 2 is icecream, and food items are then not found.
		Assert.Null(GameObject.Find("food1"));
		for (int n = 0; n < 4; n++)
		{
			GameObject item = Wanted();
			// The n-th wanted item is icecream followed by the n-th value of usedvalues, so the
			// picks are asked for in the order they are stored.
			Assert.Equal("icecream" + GameManager.Instance.usedvalues[n], item.name);
			Assert.NotNull(item.GetComponent<ItemSelectionDrag>());
			DropInBasket(item);
			Assert.Null(item.GetComponent<ItemSelectionDrag>());
			Assert.Equal("basket", item.transform.parent.name);
			EngineHost.Run(0.3f);
		}
		Assert.Contains(Enumerable.Range(1, 5), i => GameObject.Find("voice" + i).GetComponent<AudioSource>().isPlaying);
		// After the fourth drop a voice plays and the bubble drops to sorting order -3. One second
		// later the next button has come down from y 6 to 1.4.
		Assert.Equal(-3, GameObject.Find("Thought").GetComponent<tk2dSprite>().SortingOrder);
		EngineHost.Run(1f);
		Assert.Equal(1.4f, GameObject.Find("nextbtn").transform.position.y, 3);

		Tap("nextbtn");
		EngineHost.Frame(0.02f);
		Assert.Equal(9, Application.loadedLevel);
	}

	[Fact]
	public void ACosmeticItemIsAcceptedInTheBasket()
	{
		// The cosmetic section, 4, is accepted, and the bubble moves on to the second pick.
		ShopScene(4);
		GameObject item = Wanted();
		DropInBasket(item);
		Assert.Equal("basket", item.transform.parent.name);
		EngineHost.Run(0.3f);
		Assert.Equal("cosmetic" + GameManager.Instance.usedvalues[1], Wanted().name);
	}

	[Fact]
	public void AnItemReleasedAwayFromTheBasketGoesBackToItsShelfPlace()
	{
		ShopScene(1);
		GameObject item = Wanted();
		Vector3 shelf = item.transform.localPosition;
		EngineHost.Press(item);
		EngineHost.MovePointer(new Vector3(0f, -1f, 0f));
		EngineHost.Run(0.06f);
		// While it is held, the item follows the pointer to y -1. Released away from the basket,
		// it returns to its shelf position and keeps its drag script.
		Assert.Equal(-1f, item.transform.position.y, 3);
		EngineHost.Release();
		Assert.Equal(shelf.x, item.transform.localPosition.x, 3);
		Assert.Equal(shelf.y, item.transform.localPosition.y, 3);
		Assert.NotNull(item.GetComponent<ItemSelectionDrag>());
	}
}
