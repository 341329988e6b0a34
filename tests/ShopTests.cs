/*
 * Checks the in-game shops for worn items, the cut menus and the colour services through the Game
 * harness. Playing builds each test on NewGameTests.Saved, starts the game and sets the money and
 * diamonds through playerObject fields. Each test opens a shop by commands, buys or uses
 * something, asserts the money, diamonds and on-screen objects, and most then call Restart to
 * check the purchase or choice was kept. Unlock is a three-step helper that clicks a menu item,
 * buys it and clicks it again.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	/// <summary>A saved character playing, with this money and these diamonds.</summary>
	static Game Playing(int money, int diamonds)
	{
		var game = NewGameTests.Saved();
		// Later asserts treat these as the starting balance; for example Playing(100, 10) with a
		// price of 7 leaves 93 money.
		game.Run("tap gameLogic.startButton", "set playerObject.moneyplus " + money, "set playerObject.diamondplus " + diamonds);
		return game;
	}

	/// <summary>
	/// The first click selects the item, saveLevel pays for it in diamonds, and the second click
	/// opens what it unlocked.
	/// </summary>
	static string[] Unlock(string item) => new[] { "tap " + item + ".hairMenuClick", "tap " + item + ".saveLevel", "tap " + item + ".hairMenuClick" };

	/// <summary>
	/// The hair shop is reached by unlocking hair menu item 1 with the same three steps as Unlock,
	/// then pressing nexthair once before the shared steps; the theory splits these scripts on ';',
	/// so no step may contain one.
	/// </summary>
	const string hairShop = "tap gameLogic.girlFelszed 6;tap gameLogic.EladoAnim_Hair true;tap hairMenuItem_1.hairMenuClick;tap hairMenuItem_1.saveLevel;tap hairMenuItem_1.hairMenuClick;tap hairs.nexthair";
	/// <summary>
	/// The beard shop is reached the same way through facial hair menu item 1, with no extra next
	/// step.
	/// </summary>
	const string beardShop = "tap gameLogic.girlFelszed 5;tap gameLogic.EladoAnim_Barber true;tap facialHairMenuItem_1.hairMenuClick;tap facialHairMenuItem_1.saveLevel;tap facialHairMenuItem_1.hairMenuClick";

	/// <summary>
	/// Each row gives the opening script, the shop object, its next, colour and save commands, the
	/// player index fields, the playerObject child that must become active and the money price.
	/// </summary>
	[Theory]
	[InlineData(hairShop, "hairs", "nexthair", "haircolor", "savehair", "hairNum", "hairColorNum", "hair4", "7")]
	[InlineData(beardShop, "facialHairs", "nextfacialhair", "facialhaircolor", "savefacialhair", "facialHairNum", "facialHairColorNum", "facialHair3", "5")]
	[InlineData("tap gameLogic.girlFelszed 1;tap gameLogic.girlFelszed 18;tap gameLogic.girlFelszed 8;tap gameLogic.EladoAnim_Hat true", "hats", "nexthat", "hatcolor", "savehat", "hatNum", "hatColorNumSecondary", "hat2", "2")]
	[InlineData("tap gameLogic.girlFelszed 7;tap gameLogic.EladoAnim_Sunglass true", "sunglasses", "nextsunglass", "sunglasscolor", "savesunglass", "sunglassNum", "sunglassColorNumSecondary", "sunglass2", "2")]
	[InlineData("tap gameLogic.girlFelszed 9;tap gameLogic.EladoAnim_Shoe true", "shoes", "nextShoe", "shoecolor", "saveShoe", "shoeNum", "shoeColorNumSecondary", "shoe2Left", "2")]
	[InlineData("tap gameLogic.girlFelszed 11;tap gameLogic.EladoAnim_Gatya true", "pants", "nextpants", "pantscolor", "savepants", "pantsNum", "pantsColorNumSecondary", "pant2", "2")]
	public void ShopSellsAnItemThePlayerWearsAfterLoadingAgain(string open, string shop, string next, string color, string save, string num, string colorNum, string worn, string price)
	{
		// 100 money and 10 diamonds; the price is paid in money, so 100 minus the price is
		// expected after saving.
		var game = Playing(100, 10);
		game.Run(open.Split(';'));
		Assert.Equal("True", game.Show(shop + ".gameObject"));
		game.Run("tap " + shop + "." + next);
		Assert.Equal("True", game.Show("playerObject." + worn));
		Assert.Equal("True " + price, game.Show(shop + ".go_buy") + " " + game.Show(shop + ".txt_price"));
		// A colour field ending in Secondary changes only after the shop is switched to its second
		// colour.
		if (colorNum.EndsWith("Secondary")) game.Run("tap " + shop + ".primarySecundaryColor");
		// Colour 4 is picked before the buy dialog opens, so it is bought with the item and read
		// back as 4 after Restart.
		game.Run("tap " + shop + "." + color + " 4", "tap " + shop + ".showWantToBuy");
		Assert.Equal("True", game.Show(shop + ".go_wanttobuy"));
		game.Run("tap " + shop + "." + save);
		// Saving takes the price, for example hair at 7 leaves 93, and leaves the colour panel up
		// with the buy button gone.
		Assert.Equal((100 - int.Parse(price)).ToString(), game.Show("playerObject.txt_money"));
		Assert.Equal("True False", game.Show(shop + ".go_setcolor") + " " + game.Show(shop + ".go_buy"));
		// The worn index is read before close and Restart so the check after loading compares
		// against it.
		var wearing = game.Show("player." + num);
		game.Run("tap " + shop + ".close");
		game.Restart();
		Assert.Equal(wearing, game.Show("player." + num));
		Assert.Equal("4", game.Show("player." + colorNum));
		Assert.Equal("True", game.Show("playerObject." + worn));
		Assert.Equal((100 - int.Parse(price)).ToString(), game.Show("playerObject.txt_money"));
		game.Clean();
	}

	[Theory]
	[InlineData("hairMenu", "hairMenuItem", "tap gameLogic.girlFelszed 6", "EladoAnim_Hair", "HAIRMENU", "HAIRDRESSER", "hairs", "hairColors")]
	[InlineData("facialHairMenu", "facialHairMenuItem", "tap gameLogic.girlFelszed 5", "EladoAnim_Barber", "FACIALHAIRMENU", "BARBER", "facialHairs", "facialHairColors")]
	public void MenuSellsTheCutThenTheColourService(string menu, string item, string win, string seller, string key, string needs, string cut, string colour)
	{
		// No money and 12 diamonds: item 1 costs 5, taking 12 to 7, and item 2 another 5, taking 7
		// to 2.
		var game = Playing(0, 12);
		game.Run(win, "tap gameLogic." + seller + " true");
		Assert.Equal("True 5 False", game.Show(item + "_2.go_Disable") + " " + game.Show(item + "_2.txt_diamond") + " " + game.Show(menu + ".go_hairmenu_level"));
		game.Run("tap " + item + "_2.hairMenuClick");
		// Item 2 is locked until item 1 is bought: clicking it shows the panel naming the needed
		// service, and no buy panel.
		Assert.Equal("True YOU NEED TO BUY " + needs, game.Show(menu + ".go_hairmenu_level") + " " + game.Show(menu + ".txt_needLevel"));
		Assert.Equal("False", game.Show(menu + ".go_hairmenu_buy"));
		game.Run("tap " + item + "_1.hairMenuClick");
		Assert.Equal("True", game.Show(menu + ".go_hairmenu_buy"));
		game.Run("tap " + item + "_1.saveLevel");
		Assert.Equal("7 False False", game.Show("playerObject.txt_diamond") + " " + game.Show(menu + ".go_hairmenu_buy") + " " + game.Show(item + "_1.go_Disable"));
		game.Run("tap " + item + "_1.hairMenuClick");
		// Clicking the bought item hides its menu and shows the cut shop.
		Assert.Equal("True False", game.Show(cut + ".gameObject") + " " + game.Show(menu + ".gameObject"));
		game.Run("tap " + cut + ".close");
		game.Restart();
		// The purchase is stored under the menu key plus the item number, for example HAIRMENU1
		// set to 1.
		Assert.Equal(1, PlayerPrefs.GetInt(key + "1"));
		game.Run("tap gameLogic.startButton", "tap gameLogic." + seller + " true");
		// After loading, item 1 is enabled and item 2 still disabled.
		Assert.Equal("False True", game.Show(item + "_1.go_Disable") + " " + game.Show(item + "_2.go_Disable"));
		game.Run(Unlock(item + "_2"));
		// Unlocking item 2 opens the colour service.
		Assert.Equal("2 True", game.Show("playerObject.txt_diamond") + " " + game.Show(colour + ".gameObject"));
		game.Clean();
	}

	[Theory]
	[InlineData("hairMenu", "hairColors", "hairColor", "hairColorNum")]
	[InlineData("facialHairMenu", "facialHairColors", "facialHairColor", "facialHairColorNum")]
	public void ColourShopSellsAColourKeptAfterLoadingAgain(string menu, string shop, string color, string num)
	{
		var game = Playing(10, 10);
		var item = menu + "Item";
		// The menu is opened directly and both items are unlocked with the 10 diamonds, at 5 each,
		// which leaves the colour shop open.
		game.Run("tap " + menu + ".gameObject.SetActive true");
		game.Run(Unlock(item + "_1"));
		game.Run(Unlock(item + "_2"));
		Assert.Equal("True", game.Show(shop + ".gameObject"));
		game.Run("tap " + shop + "." + color + " 2", "tap " + shop + ".selectColor");
		// Colour 2 is the current one from the saved character, so choosing it offers no buy;
		// colour 7 does, at price 2.
		Assert.Equal("False", game.Show(shop + ".go_buy"));
		game.Run("tap " + shop + "." + color + " 7", "tap " + shop + ".selectColor");
		Assert.Equal("True 2", game.Show(shop + ".go_buy") + " " + game.Show(shop + ".txt_price"));
		game.Run("tap " + shop + ".showWantToBuy");
		Assert.Equal("True", game.Show(shop + ".go_wanttobuy"));
		game.Run("tap " + shop + ".saveHairColor", "tap " + shop + "." + color + " 3", "tap " + shop + ".close");
		// Picking colour 3 after saving does not replace the bought 7: money goes from 10 to 8,
		// the index stays 7, and closing goes back to the hair menu.
		Assert.Equal("8 7", game.Show("playerObject.txt_money") + " " + game.Show("player." + num));
		Assert.Equal("True False", game.Show(shop + ".go_hairMenu") + " " + game.Show(shop + ".gameObject"));
		game.Restart();
		Assert.Equal("7", game.Show("player." + num));
		game.Clean();
	}

	[Fact]
	public void NotEnoughMoneyOrDiamondsOpensTheCantPopupAndTakesNothing()
	{
		// 1 money and 4 diamonds are below every price tried here: pants at 2, a hair colour at 2
		// and a menu item at 5 diamonds.
		var game = Playing(1, 4);
		game.Run("tap pants.gameObject.SetActive true", "tap pants.nextpants", "tap pants.showWantToBuy");
		Assert.Equal("True False", game.Show("pants.go_cantbuy") + " " + game.Show("pants.go_wanttobuy"));
		game.Run("tap hairColors.gameObject.SetActive true", "tap hairColors.hairColor 8", "tap hairColors.showWantToBuy");
		Assert.Equal("True False", game.Show("hairColors.go_cantbuy") + " " + game.Show("hairColors.go_wanttobuy"));
		game.Run("tap hairMenu.gameObject.SetActive true");
		// The diamond popup appears only once an item is clicked, in place of the buy panel.
		Assert.Equal("False", game.Show("hairMenu.go_hairmenu_diamond"));
		game.Run("tap hairMenuItem_1.hairMenuClick");
		Assert.Equal("True False", game.Show("hairMenu.go_hairmenu_diamond") + " " + game.Show("hairMenu.go_hairmenu_buy"));
		// Both balances are unchanged.
		Assert.Equal("1 4", game.Show("playerObject.txt_money") + " " + game.Show("playerObject.txt_diamond"));
		game.Clean();
	}

	[Fact]
	public void AnItemAboveThePlayersLevelShowsItsLevelInGrey()
	{
		var game = Playing(100, 0);
		// hat2 needs level 11, above the player's level 10, and hat3 needs 10, which the player
		// has.
		game.Run("set hats.hat2Level 11", "set hats.hat3Level 10", "tap hats.gameObject.SetActive true", "tap hats.nexthat");
		Assert.Equal("True LEVEL 11 False", game.Show("hats.go_disabled") + " " + game.Show("hats.txt_disabled") + " " + game.Show("hats.go_buy"));
		// The out-of-reach hat is previewed with its second material tinted grey.
		Assert.Equal(Color.gray, ((GameObject)Commands.Resolve("playerObject.hat2")).GetComponent<Renderer>().materials[1].color);
		game.Run("tap hats.nexthat");
		// At the player's level the next hat shows as new and can be bought.
		Assert.Equal("False True True", game.Show("hats.go_disabled") + " " + game.Show("hats.img_new") + " " + game.Show("hats.go_buy"));
		game.Clean();
	}

	[Fact]
	public void AnOwnedItemOffersUseAndIsWornForNothing()
	{
		var game = Playing(100, 0);
		game.Run("tap hairs.gameObject.SetActive true", "tap hairs.nexthair");
		// The hair reached offers Use instead of Buy.
		Assert.Equal("True False", game.Show("hairs.go_use") + " " + game.Show("hairs.go_buy"));
		game.Run("tap hairs.usehair");
		Assert.Equal("True False", game.Show("hairs.go_ok") + " " + game.Show("hairs.go_buycolor"));
		game.Run("tap hairs.haircolor 5", "tap hairs.ok");
		// Colour 5 and ok apply the hair without charging: money stays 100, and after loading the
		// hair is 3 with colour 5.
		Assert.Equal("True False 100", game.Show("hairs.go_setcolor") + " " + game.Show("hairs.go_use") + " " + game.Show("playerObject.txt_money"));
		game.Restart();
		Assert.Equal("3 5", game.Show("player.hairNum") + " " + game.Show("player.hairColorNum"));
		game.Clean();
	}

	[Fact]
	public void BackRestoresTheColoursAndCloseWithoutSavingPutsTheOldItemBack()
	{
		var game = Playing(100, 0);
		game.Run("tap sunglasses.gameObject.SetActive true", "tap sunglasses.nextsunglass", "tap sunglasses.showsunglasscolors", "tap sunglasses.sunglasscolor 5");
		// A colour pick changes the player field at once; back puts it back to 1 and returns to
		// the dialog.
		Assert.Equal("5", game.Show("player.sunglassColorNumPrimary"));
		game.Run("tap sunglasses.back");
		Assert.Equal("1 True", game.Show("player.sunglassColorNumPrimary") + " " + game.Show("sunglasses.sunglasssDialog"));
		game.Run("tap sunglasses.close");
		// Closing without saving puts sunglass 1 back on and removes the previewed sunglass 2.
		Assert.Equal("1 True False", game.Show("player.sunglassNum") + " " + game.Show("playerObject.sunglass1") + " " + game.Show("playerObject.sunglass2"));
		game.Run("tap facialHairs.gameObject.SetActive true", "tap facialHairs.nextfacialhair", "tap facialHairs.close");
		// The same holds for facial hair, which goes back to 2, and no money was taken by either
		// shop.
		Assert.Equal("2 False", game.Show("player.facialHairNum") + " " + game.Show("playerObject.facialHair3"));
		Assert.Equal("100", game.Show("playerObject.txt_money"));
		game.Clean();
	}
}
