/*
 * These tests drive a saved game through the Game helper to check the training mini-games: the box
 * round, arm wrestling, the bike, the chest exercise and the upgrade screens. Each test builds its
 * Game and issues typed tap, set and wait commands through Run. It reads values back with Show,
 * Log or PlayerPrefs, then ends with Clean, which asserts that no exception or command error was
 * logged. Playing chains NewGameTests.Saved with a tap on the start button, so most tests begin
 * mid-game. The upgrade tests start from Saved alone, and some edit PlayerPrefs and then Restart
 * on that save.
 */
using UnityEngine;
using Xunit;

public class ArenaTests
{
	/// <summary>
	/// Repeats the whole group of lines n times in order. For example, Times(2, "a", "b") gives a,
	/// b, a, b, and Times(0, ...) gives an empty array.
	/// </summary>
	static string[] Times(int n, params string[] lines) => Enumerable.Range(0, n).SelectMany(_ => lines).ToArray();

	/// <summary>A saved character, continued: level 10, so a box push adds 8 + 10 × 1.5 points.</summary>
	static Game Playing()
	{
		var game = NewGameTests.Saved();
		game.Run("tap gameLogic.startButton");
		return game;
	}

	/// <summary>
	/// Counts occurrences by splitting on the text. A log holding it twice splits into three
	/// pieces, giving 2.
	/// </summary>
	static int Count(string log, string text) => log.Split(text).Length - 1;

	[Fact]
	public void BoxRoundEndsAt900AndPlaysCompleted()
	{
		var game = Playing();
		// The mount is placed before the round opens, so the next assert can check that EN's
		// position equals the mount's while the push button is still off.
		game.Run("set box.box_mount.position 3 0 4", "tap box.gameObject.SetActive true");
		Assert.Equal("False (3.0, 0.0, 4.0)", game.Show("box.btn1") + " " + game.Show("EN.transform.position"));
		// After 5 seconds the push button is on. At the helper's 8 + 10 × 1.5 = 23 points a push,
		// 45 pushes give 1035, past 900, with more than 5 seconds still left.
		game.Run("wait 5");
		Assert.Equal("True", game.Show("box.btn1"));
		game.Run(Times(45, "tap box.push"));
		game.Run("wait 2");
		Assert.True(float.Parse(game.Show("edzes.timeLeft")) > 5);
		Assert.True(int.Parse(game.Show("box.txt_points_nagy")) >= 900);
		Assert.Equal("True", game.Show("box.gameObject"));
		// The round stays open until 2.5 seconds later. Only then is it closed, its buttons hidden
		// and coin_running on, and the completed dialog logged instead of the failed one.
		game.Run("wait 2.5");
		Assert.Equal("False False True", string.Join(" ", game.Show("box.gameObject"), game.Show("box.go_box_gombok"), game.Show("box.coin_running")));
		Assert.Contains("DIALOG box.dialog_completed", game.Log);
		Assert.DoesNotContain("DIALOG box.dialog_failed", game.Log);
		game.Clean();
	}

	[Fact]
	public void BoxRoundAtTimeUpCompletesFrom500Points()
	{
		var game = Playing();
		// Two rounds on the same game straddle the 500-point threshold. 23 pushes end at 487 and
		// fail, while 24 pushes end at 509 and complete.
		foreach (var (pushes, points, dialog) in new[] { (23, "487", "dialog_failed"), (24, "509", "dialog_completed") })
		{
			// The 13.5-second wait spends most of the round before pushing. The pushes and the
			// 1-second wait that follow must bring timeLeft to zero or below.
			game.Run("tap box.gameObject.SetActive true", "wait 13.5");
			game.Run(Times(pushes, "tap box.push"));
			game.Run("wait 1");
			Assert.True(float.Parse(game.Show("edzes.timeLeft")) <= 0);
			// One more push is made after time is up, then 5 seconds pass for the round to close.
			// Count runs over the whole log, so each dialog kind appearing exactly once also shows
			// that the first round logged no second dialog.
			game.Run("tap box.push", "wait 5");
			Assert.Equal(points, game.Show("box.txt_points_nagy"));
			Assert.Equal(1, Count(game.Log, "DIALOG box." + dialog));
			Assert.Equal("False", game.Show("box.gameObject"));
		}
		game.Clean();
	}

	[Fact]
	public void ArmWrestlingWonByPushingTo900()
	{
		var game = Playing();
		game.Run("tap szkander.gameObject.SetActive true");
		// The round opens balanced at 450, halfway between the loss at 50 and the win at 900 named
		// by these tests.
		Assert.Equal("450 450", game.Show("szkander.value") + " " + game.Show("szkander.slider"));
		game.Run("wait 4.6");
		Assert.Equal("True", game.Show("szkander.btn1"));
		// Eight pushes after the 4.6-second wait are enough for the round to close as won within
		// 1.2 seconds.
		game.Run(Times(8, "tap szkander.push"));
		game.Run("wait 1.2");
		Assert.Equal("False False", game.Show("szkander.gameObject") + " " + game.Show("szkander.go_szkander_gombok"));
		Assert.Contains("DIALOG szkander.dialog_completed", game.Log);
		Assert.DoesNotContain("DIALOG szkander.dialog_failed", game.Log);
		game.Clean();
	}

	[Fact]
	public void ArmWrestlingLostAt50AndWhenTheTimeRunsOut()
	{
		var game = Playing();
		// After 7 idle seconds the round is still open. Once ten pushes and a second have passed,
		// it has closed as failed with more than 90 seconds on the clock, so this loss is not the
		// time running out.
		game.Run("tap szkander.gameObject.SetActive true", "wait 7");
		Assert.Equal("True", game.Show("szkander.gameObject"));
		game.Run(Times(10, "tap szkander.push"));
		game.Run("wait 1");
		Assert.True(float.Parse(game.Show("edzes.timeLeft")) > 90);
		Assert.Equal("False", game.Show("szkander.gameObject"));
		Assert.Equal(1, Count(game.Log, "DIALOG szkander.dialog_failed"));

		game.Run("tap szkander.gameObject.SetActive true", "wait 4.5");
		// 190 pushes half a second apart take 95 seconds and keep the round open. The 3 seconds
		// after that close it as the second failure, and no completed dialog is logged at all.
		game.Run(Times(190, "tap szkander.push", "wait 0.5"));
		Assert.Equal("True", game.Show("szkander.gameObject"));
		game.Run("wait 3");
		Assert.Equal("False", game.Show("szkander.gameObject"));
		Assert.Equal(2, Count(game.Log, "DIALOG szkander.dialog_failed"));
		Assert.DoesNotContain("dialog_completed", game.Log);
		game.Clean();
	}

	[Fact]
	public void BikeCountsLapsOfThePointerIntoSets()
	{
		var game = Playing();
		Assert.Equal("True", game.Show("bicikli_1.btn_bicycle"));
		game.Run("tap bicikli_1.showInstructions", "tap bicikli_1.showBicikli");
		Assert.Equal("True False", game.Show("bicikli_1.go_bicycle") + " " + game.Show("bicikli_1.btn_bicycle"));
		// One lap visits the four corners of a square centred on the origin, one corner in each
		// quadrant.
		var lap = new[] { "set Input.mousePosition -70 70 0", "set Input.mousePosition 70 70 0", "set Input.mousePosition 70 -70 0", "set Input.mousePosition -70 -70 0" };
		foreach (var workout in new[] { "first", "second" })
		{
			// Eleven laps leave the bike open. A twelfth lap plus the first corner again, then 5
			// seconds, close it with 3 stars, and the same count must work again after reopening.
			game.Run(Times(11, lap));
			Assert.Equal("True", game.Show("bicikli_1.go_bicycle"));
			game.Run(lap);
			game.Run(lap[0]);
			game.Run("wait 5");
			Assert.Equal("False", game.Show("bicikli_1.go_bicycle"));
			Assert.Equal("3", game.Show("rewards.stars"));
			game.Run("tap bicikli_1.showBicikli");
		}
		game.Clean();
	}

	[Fact]
	public void ChestPrototypeCountsThreeSetsOfTwoReps()
	{
		var game = Playing();
		game.Run("tap chest_2.showInstructions");
		Assert.Equal("True False", game.Show("edzes.go_chest") + " " + game.Show("player_root"));
		var before = game.Show("chest_2.btn_push.transform.position");
		foreach (var workout in new[] { "first", "second" })
		{
			// Five sets of 14 pushes, each followed by a 2.6-second pause, move the push button
			// but keep the exercise open. A sixth set then ends it within 20 seconds, with 3 stars
			// and player_root at (75, 0, 30).
			game.Run(Times(5, Times(14, "tap chest_2.push").Append("wait 2.6").ToArray()));
			Assert.NotEqual(before, game.Show("chest_2.btn_push.transform.position"));
			Assert.Equal("True", game.Show("edzes.go_chest"));
			game.Run(Times(14, "tap chest_2.push"));
			game.Run("wait 20");
			Assert.Equal("False True", game.Show("edzes.go_chest") + " " + game.Show("player_root"));
			Assert.Equal("3", game.Show("rewards.stars"));
			Assert.Equal("(75.0, 0.0, 30.0)", game.Show("player_root.transform.position"));
			game.Run("tap chest_2.showInstructions");
		}
		// With the exercise reopened after the second workout, 31 idle seconds close it. Opening
		// it once more shows the timer back at 30.
		game.Run("wait 31");
		Assert.Equal("False", game.Show("edzes.go_chest"));
		game.Run("tap chest_2.showInstructions", "wait 0.1");
		Assert.Equal("True Time Left: 30", game.Show("edzes.go_chest") + " " + game.Show("chest_2.txt_timer.text"));
		game.Clean();
	}

	[Fact]
	public void UpgradeScreenShowsTheTilesAndStartsAnOpenLevel()
	{
		var game = NewGameTests.Saved();
		game.Run("tap upgrade.showUpgrades 1");
		Assert.Equal("FEKVŐTÁMASZ", game.Show("upgrade.txt_Headline"));
		// Tile 1_1 is open and shows two of its three stars, while tile 1_5 is locked and priced
		// at 5 diamonds.
		Assert.Equal("False True True False", string.Join(" ", new[] { "img_disable", "go_star1", "go_star2", "go_star3" }.Select(f => game.Show("instruction_item_1_1." + f))));
		Assert.Equal("True x 5", game.Show("instruction_item_1_5.img_disable") + " " + game.Show("instruction_item_1_5.txt_diamond"));
		game.Run("tap instruction_item_1_1.showEdzes");
		Assert.Equal("False True", game.Show("upgrade.gameObject") + " " + game.Show("fekvotamasz.gameObject"));
		game.Run("tap upgrade.showUpgrades 2");
		Assert.Equal("HÚZODSZKODÁS", game.Show("upgrade.txt_Headline"));
		game.Clean();
	}

	[Fact]
	public void UpgradeTileBoughtWithDiamondsOpensTheLevel()
	{
		var game = NewGameTests.Saved();
		// Three diamonds are put in the save, and the game starts again on it before buying.
		PlayerPrefs.SetInt("DIAMOND", 3);
		game.Restart();
		game.Run("tap upgrade.showUpgrades 2", "tap instruction_item_2_2.showEdzes");
		Assert.Equal("True", game.Show("upgrade.go_buyLevel"));
		Assert.Equal("BIZTOS HOGY MEGVESZED 1 DIAMONDÉRT?", game.Show("upgrade.txt_buyLevel"));
		game.Run("tap upgrade.buyLevel", "wait 0.1");
		// Buying takes one diamond, 3 to 2, in both the display and the save, closes the
		// confirmation and leaves the upgrade screen open. The tile's new state is stored in the
		// save, and the tile then opens the huzo exercise.
		Assert.Equal("2 False True", string.Join(" ", game.Show("playerObject.txt_diamond"), game.Show("upgrade.go_buyLevel"), game.Show("upgrade.gameObject")));
		Assert.Equal(2, PlayerPrefs.GetInt("DIAMOND"));
		Assert.Equal("1_0_0", PlayerPrefs.GetString("UPGRADE2_LEVEL2"));
		Assert.Equal("False", game.Show("instruction_item_2_2.img_disable"));
		game.Run("tap instruction_item_2_2.showEdzes");
		Assert.Equal("False True", game.Show("upgrade.gameObject") + " " + game.Show("huzo.gameObject"));
		game.Clean();
	}

	[Fact]
	public void UpgradeTileRefusedWithoutDiamondsOrWhileTheLevelBeforeIsLocked()
	{
		var game = NewGameTests.Saved();
		game.Run("tap upgrade.showUpgrades 1", "tap instruction_item_1_2.showEdzes");
		// With the save as Saved leaves it, tile 1_2 cannot be bought: the not-enough-diamonds
		// notice shows and the buy dialog stays shut.
		Assert.Equal("True False", game.Show("edzes.CantTrain_diamond") + " " + game.Show("upgrade.go_buyLevel"));
		PlayerPrefs.SetInt("DIAMOND", 9);
		game.Restart();
		// Even with 9 diamonds, tile 1_3 is refused while level 2 is locked, and it names that
		// level as the one to unlock first.
		game.Run("tap upgrade.showUpgrades 1", "tap instruction_item_1_3.showEdzes");
		Assert.Equal("True False", game.Show("instruction_item_1_3.go_cantTrain_level") + " " + game.Show("upgrade.go_buyLevel"));
		Assert.Equal("FIRST UNLOCK LEVEL 2", game.Show("instruction_item_1_3.txt_cantTrain_level"));
		Assert.Equal("0_0_2", PlayerPrefs.GetString("UPGRADE1_LEVEL3"));
		game.Clean();
	}

	[Fact]
	public void EquipmentUpgradePanelOpensFilledAndCloses()
	{
		var game = NewGameTests.Saved();
		game.Run("tap upgradeItem.showUpgrade");
		// The panel opens filled with the chest label, level 0 and a buy-level-1 button, and it
		// sets both player flags. Closing the panel clears them.
		Assert.Equal("True CHEST LEVEL 0 BUY LEVEL 1 True", string.Join(" ", new[] { "gameObject", "UpgradeLabelText", "UpgradeNow", "UpgradeText", "img_new" }.Select(f => game.Show("upgradeItem." + f))));
		Assert.Equal("True True", game.Show("player.isCollide") + " " + game.Show("player.isEnterOnObject"));
		game.Run("tap upgradeItem.closeUpgrade");
		Assert.Equal("False False False", string.Join(" ", game.Show("upgradeItem.gameObject"), game.Show("player.isCollide"), game.Show("player.isEnterOnObject")));
		game.Clean();
	}
}
