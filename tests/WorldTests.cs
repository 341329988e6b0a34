/*
 * Checks the world around the player: zone triggers, tappable girls and sellers, collectable
 * balls, the pig, and the nutrition, eat, training-plan and achievement screens. Playing makes a
 * character through NewGameTests.Saved, writes extra values straight into PlayerPrefs, restarts
 * the game and taps start, so each test begins from those values. Girls builds the
 * twenty-character flag string that tests save and compare under GIRLS, and Anim reads one girl's
 * animator number. Tests drive the game with enter, exit, touch, tap, set and wait commands, check
 * Show, the Log and PlayerPrefs, and end with Clean.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
	/// <summary>A freshly made character (level 10, muscles 60) with these saved values, playing.</summary>
	static Game Playing(params (string key, string value)[] saved)
	{
		// Values go through PlayerPrefs.SetString here, not through save lines as in
		// TrainingTests.Ready.
		var game = NewGameTests.Saved();
		foreach (var (key, value) in saved) PlayerPrefs.SetString(key, value);
		// Restart comes after the values are written, so the game begins again with them in place.
		game.Restart();
		game.Run("tap gameLogic.startButton");
		return game;
	}

	/// <summary>
	/// Builds a 20-character string of '0' with a '1' at each index listed in won: Girls(3, 7) has
	/// '1' at positions 3 and 7, Girls() is all zeros, and indexes outside 0 to 19 or repeated ones
	/// change nothing.
	/// </summary>
	static string Girls(params int[] won)
	{
		var g = new char[20];
		for (int i = 0; i < 20; i++) g[i] = System.Array.IndexOf(won, i) >= 0 ? '1' : '0';
		return new string(g);
	}

	/// <summary>
	/// Resolves the object under gameLogic, casts it to female_class and reads the animNum integer
	/// from its animator; the cast throws if the name resolves to another type.
	/// </summary>
	static int Anim(string girl) => ((female_class)Commands.Resolve("gameLogic." + girl)).female_animator.GetInteger("animNum");

	[Fact]
	public void ZonesShowTheirButtonAndHideTheirCoin()
	{
		var game = Playing();
		// One space-separated list, split below; each name is used for the enter and exit commands
		// and to build its button and coin paths.
		var zones = "GYM BICEPS HUZO EAT FEKVOTAMASZ BARBER HAIR HOTDOG JUICE ICECREAM NUTRITION STEROID FORTUNE_WHEEL ATM HATS PANTS SHOES SUNGLASSES OPTIONS ABS CHEST VALL TRICEPS COMB CALF RUNNING ACHIEVEMENTS DOG "
			+ "TALK_FEMALE_GUGGOL TALK_FEMALE_UL TALK_FEMALE_BOX TALK_FEMALE_DANCE TALK_FEMALE_KITTI TALK_FEMALE_SZKANDER TALK_FEMALE_PIG TALK_FEMALE_BARATNO TALK_FEMALE_MEDENCE";
		foreach (var zone in zones.Split(' '))
		{
			// TRICEPS alone maps to the coin path go_TRICPES; every other zone uses its own name.
			string btn = "EN.btn_" + zone, coin = "EN.go_" + (zone == "TRICEPS" ? "TRICPES" : zone) + ".coin";
			game.Run("enter " + zone);
			// Inside a zone its button shows and its coin hides; the zone name is added on both
			// sides so a failing assert names the zone.
			Assert.Equal(zone + " True False", zone + " " + game.Show(btn) + " " + game.Show(coin));
			game.Run("exit " + zone);
			// Leaving the zone reverses both.
			Assert.Equal(zone + " False True", zone + " " + game.Show(btn) + " " + game.Show(coin));
		}
		// Somewhere in the loop the given male and female voice clips must have played.
		Assert.Contains("duma_male_2", game.Show("music_sound.audio.played"));
		Assert.Contains("duma_female_6", game.Show("music_sound.audio.played"));
		// With the level selector open, entering HATS leaves its button hidden and its coin shown.
		game.Run("tap levelSelector.showLevelSelector 1", "enter HATS");
		Assert.Equal("False True", game.Show("EN.btn_HATS") + " " + game.Show("EN.go_HATS.coin"));
		game.Clean();
	}

	[Fact]
	public void TappedGirlsPlayTheirDialogBeforeThePlayer()
	{
		// EDZES_FEKVOTAMASZ 10 and GIRLS with index 17 set are saved before the box girl is
		// tapped.
		var game = Playing(("EDZES_FEKVOTAMASZ", "10"), ("GIRLS", Girls(17)));
		// Her player_mount is moved to (3, 0, 4) first, so the assert below can check that the
		// player is placed there and that the camera's current mount becomes her female_mount.
		game.Run("set gameLogic.Female_box.player_mount.position 3 0 4", "tap gameLogic.GirlAnim_Box true");
		// With these values the box girl plays animNum 4 and her second dialog.
		Assert.Equal(4, Anim("Female_box"));
		Assert.Contains("DIALOG gameLogic.Female_box.female_dialog_2", game.Log);
		Assert.Equal("(3.0, 0.0, 4.0)", game.Show("EN.transform.position"));
		Assert.Same(Commands.Resolve("gameLogic.Female_box.female_mount"), Commands.Resolve("flycamera.currentmount"));
		// The Szkander seller plays animNum 3 with dialog 1, and the shoe seller plays 6 with
		// dialog 3.
		game.Run("tap gameLogic.EladoAnim_Szkander true");
		Assert.Equal(3, Anim("Elado_szkander"));
		Assert.Contains("DIALOG gameLogic.Elado_szkander.female_dialog_1", game.Log);
		game.Run("tap gameLogic.EladoAnim_Shoe true");
		Assert.Equal(6, Anim("Elado_shoe"));
		Assert.Contains("DIALOG gameLogic.Elado_shoe.female_dialog_3", game.Log);
		// show_box_alap logs its own dialog.
		game.Run("tap gameLogic.show_box_alap");
		Assert.Contains("DIALOG gameLogic.dialog_box_alap", game.Log);
		game.Clean();
	}

	[Fact]
	public void ASellerRefusedIsWonAndOpensHerShop()
	{
		// BALLS "11110" saves four of five balls as collected.
		var game = Playing(("BALLS", "11110"));
		// The hair seller plays animNum 3; ball_count reads 4, matching the four '1' characters,
		// and hatNum reads 1.
		game.Run("tap gameLogic.EladoAnim_Hair true", "tap gameLogic.show_Szkander_alap");
		Assert.Equal((3, "4 1"), (Anim("Elado_hair"), game.Show("gameLogic.ball_count") + " " + game.Show("player.hatNum")));
		Assert.Contains("DIALOG gameLogic.dialog_szkander_alap", game.Log);
		game.Run("tap gameLogic.EladoAnim_Sunglass true");
		Assert.Equal(3, Anim("Elado_sunglass"));
		Assert.Contains("DIALOG gameLogic.Elado_sunglass.female_dialog_1", game.Log);
		// After girlFelszed 3 the sunglass seller plays animNum 4 and dialog 2, but her shop stays
		// hidden.
		game.Run("tap gameLogic.girlFelszed 3", "tap gameLogic.EladoAnim_Sunglass true");
		Assert.Equal(4, Anim("Elado_sunglass"));
		Assert.Contains("DIALOG gameLogic.Elado_sunglass.female_dialog_2", game.Log);
		Assert.Equal("False", game.Show("gameLogic.go_Sunglass"));
		// girlFelszed 7 leaves GIRLS with indexes 3 and 7 set, after which the next tap opens
		// go_Sunglass.
		game.Run("tap gameLogic.girlFelszed 7");
		Assert.Equal(Girls(3, 7), PlayerPrefs.GetString("GIRLS"));
		game.Run("tap gameLogic.EladoAnim_Sunglass true");
		Assert.Equal("True", game.Show("gameLogic.go_Sunglass"));
		game.Clean();
	}

	[Fact]
	public void UnlockingASellerTakesFiveDiamondsOrSaysCant()
	{
		var game = Playing();
		// Without enough diamonds, the unlock shows the cannot panel and GIRLS stays all zeros.
		game.Run("tap gameLogic.Show_Unlock_Item 9", "tap gameLogic.Unlock_Item");
		Assert.Equal("True True False", game.Show("gameLogic.go_Unlock_Item") + " " + game.Show("gameLogic.go_Unlock_Item_Cant") + " " + game.Show("gameLogic.go_Unlock_Unlocked"));
		Assert.Equal(Girls(), PlayerPrefs.GetString("GIRLS"));
		// With diamondplus set to 6, the unlock spends 5 and 1 diamond is saved.
		game.Run("set playerObject.diamondplus 6", "tap gameLogic.Show_Unlock_Item 9", "tap gameLogic.Unlock_Item", "wait 0.1");
		// The unlock text is compared with its exact spacing.
		Assert.Equal("UNLOCK FOR 5              ?", game.Show("gameLogic.txt_Unlock_Item"));
		Assert.Equal("True", game.Show("gameLogic.go_Unlock_Unlocked"));
		Assert.Equal(Girls(9), PlayerPrefs.GetString("GIRLS"));
		Assert.Equal(1, PlayerPrefs.GetInt("DIAMOND"));
		game.Clean();
	}

	[Fact]
	public void BallsAreCollectedAndOneAtThePoolMakesHerWilling()
	{
		var game = Playing();
		// Ball_3 then Ball_1 set characters 2 and 0 of BALLS, giving "10100", so Ball_n maps to
		// index n-1.
		game.Run("touch gameLogic.Ball_3 EN", "touch gameLogic.Ball_1 EN");
		Assert.Equal("10100", PlayerPrefs.GetString("BALLS"));
		// The counter shows two of five and is visible.
		Assert.Equal("BALLS 2 OF 5 True", game.Show("gameLogic.txt_Balls") + " " + game.Show("gameLogic.txt_Balls.gameObject"));
		// The pool seller plays animNum 3 before the pool ball.
		game.Run("tap gameLogic.EladoAnim_Medence true");
		Assert.Equal(3, Anim("female_medence"));
		// Ball_2 touching MEDENCE_COLLIDE turns her to animNum 4 and dialog 2, while BALLS stays
		// "10100", so that ball isn't saved as collected.
		game.Run("touch gameLogic.Ball_2 MEDENCE_COLLIDE", "tap gameLogic.EladoAnim_Medence true");
		Assert.Equal(4, Anim("female_medence"));
		Assert.Contains("DIALOG gameLogic.female_medence.female_dialog_2", game.Log);
		Assert.Equal("10100", PlayerPrefs.GetString("BALLS"));
		game.Clean();
	}

	[Fact]
	public void ABallIsCountedOnce()
	{
		var game = Playing();
		// Once the counter is hidden, touching Ball_3 again doesn't bring it back.
		game.Run("touch gameLogic.Ball_3 EN", "tap gameLogic.txt_Balls.gameObject.SetActive false", "touch gameLogic.Ball_3 EN");
		Assert.Equal("False", game.Show("gameLogic.txt_Balls.gameObject"));
		// After a restart Ball_3 is still known from the save, so touching it again shows nothing,
		// and Ball_1 makes the count two of five, not three.
		game.Restart();
		game.Run("tap gameLogic.startButton", "touch gameLogic.Ball_3 EN");
		Assert.Equal("False", game.Show("gameLogic.txt_Balls.gameObject"));
		game.Run("touch gameLogic.Ball_1 EN");
		Assert.Equal("BALLS 2 OF 5", game.Show("gameLogic.txt_Balls"));
		game.Clean();
	}

	[Fact]
	public void ThePigStopsAndTalks()
	{
		var game = Playing();
		// Entering the pig's zone hides its coin; leaving shows it again, with pig_all hidden and
		// the walking pig active.
		game.Run("enter pig_collision");
		Assert.Equal("False", game.Show("pig_collision.COIN.coin"));
		game.Run("exit pig_collision");
		Assert.Equal("True", game.Show("pig_collision.COIN.coin"));
		Assert.Equal("False True", game.Show("pig.pig_all") + " " + game.Show("pig_walking.activeInHierarchy"));
		// The walking pig stands at (4, 0, 7) facing 30 degrees and the pig's player mount at (5,
		// 0, 7); after Pig_Beszel, pig_all takes the walking pig's place and the player takes the
		// mount's place.
		game.Run("set pig_walking.transform.position 4 0 7", "set pig_walking.transform.eulerAngles 0 30 0", "set pig.player_mount.position 5 0 7", "tap gameLogic.Pig_Beszel");
		Assert.Equal("False True False", game.Show("pig.waypointmanager_pig") + " " + game.Show("pig.pig_all") + " " + game.Show("pig_walking.activeInHierarchy"));
		Assert.Equal("(4.0, 0.0, 7.0)", game.Show("pig.pig_all.transform.position"));
		Assert.Equal("(5.0, 0.0, 7.0)", game.Show("EN.transform.position"));
		// The player faces 210 degrees, 180 more than the pig's 30, checked to two decimal places.
		Assert.Equal(210f, ((Transform)Commands.Resolve("EN.transform")).eulerAngles.y, 2);
		Assert.Contains("DIALOG pig.dialog_1", game.Log);
		Assert.DoesNotContain("DIALOG pig.dialog_2", game.Log);
		// Dialog 2 appears only after girlFelszed 2.
		game.Run("tap gameLogic.girlFelszed 2", "tap gameLogic.Pig_Beszel");
		Assert.Contains("DIALOG pig.dialog_2", game.Log);
		game.Clean();
	}

	[Fact]
	public void SupplementsAreBoughtAddedOrReplacedAndUsedByTraining()
	{
		// The player starts with 200 money.
		var game = Playing(("MONEY", "200"));
		// Index 1 opens the steroid dialog and index 0 the nutrition dialog.
		game.Run("tap nutritions.showNutrition 1");
		Assert.Equal("False True", game.Show("nutritions.go_dialog_nutrition") + " " + game.Show("nutritions.go_dialog_steroid"));
		game.Run("tap nutritions.showNutrition 0", "tap nutrition_item_1.showWantToBuy");
		Assert.Equal("True False True", game.Show("nutritions.go_dialog_nutrition") + " " + game.Show("nutritions.go_dialog_steroid") + " " + game.Show("nutritions.go_want"));
		// Two buys of item 1 leave number 1, value 6 and money 100 of 200.
		game.Run("tap nutritions.buyNutrition", "tap nutrition_item_1.showWantToBuy", "tap nutritions.buyNutrition");
		Assert.Equal("1 6 100", PlayerPrefs.GetInt("NUTRITION_NUMBER") + " " + PlayerPrefs.GetInt("NUTRITION_VALUE") + " " + PlayerPrefs.GetInt("MONEY"));
		Assert.Equal("True X6", game.Show("playerObject.Nutrition.img_nutrition_1.gameObject") + " " + game.Show("playerObject.Nutrition.txt_nutrition"));
		// Buying item 2 replaces item 1: number 2, value 3 and money 20, 80 less than before, with
		// only item 2's image shown.
		game.Run("tap nutrition_item_2.showWantToBuy", "tap nutritions.buyNutrition");
		Assert.Equal("2 3 20", PlayerPrefs.GetInt("NUTRITION_NUMBER") + " " + PlayerPrefs.GetInt("NUTRITION_VALUE") + " " + PlayerPrefs.GetInt("MONEY"));
		Assert.Equal("False True", game.Show("playerObject.Nutrition.img_nutrition_1.gameObject") + " " + game.Show("playerObject.Nutrition.img_nutrition_2.gameObject"));
		// With 20 money left, item 5 shows the cannot panel instead of the want panel.
		game.Run("tap nutritions.go_want.SetActive false", "tap nutrition_item_5.showWantToBuy");
		Assert.Equal("False True", game.Show("nutritions.go_want") + " " + game.Show("nutritions.go_cant"));
		// Showing the rewards screen alone lowers the value from 3 to 2.
		game.Run("tap rewards.gameObject.SetActive true");
		Assert.Equal(2, PlayerPrefs.GetInt("NUTRITION_VALUE"));
		game.Clean();
	}

	[Fact]
	public void EatingAddsHealthForMoney()
	{
		// Juice shows 20% health for 20 money; eating it turns health 50 into 70 and money 50 into
		// 30.
		var game = Playing(("MONEY", "50"), ("HEALTH", "50"));
		game.Run("tap eat.gameObject.SetActive true", "tap eatItem_JUICE.showWantToEat");
		Assert.Equal("JUICE 20% 20 True", game.Show("eatItem_JUICE.txt_name") + " " + game.Show("eatItem_JUICE.txt_health") + " " + game.Show("eatItem_JUICE.txt_money") + " " + game.Show("eat.go_wantto"));
		game.Run("tap eat.saveEat", "wait 0.1");
		Assert.Equal("70 30 False", PlayerPrefs.GetInt("HEALTH") + " " + PlayerPrefs.GetInt("MONEY") + " " + game.Show("eat.go_wantto"));
		game.Clean();
	}

	[Fact]
	public void FoodIsLockedByLevelAndRefusedForWantOfMoney()
	{
		// With 15 money, less than the juice's 20, the juice can be chosen but is refused; ice
		// cream is locked until level 11.
		var game = Playing(("MONEY", "15"));
		game.Run("tap eat.gameObject.SetActive true");
		Assert.Equal("True True False", game.Show("eatItem_JUICE.go_item") + " " + game.Show("eatItem_JUICE.btn_buy") + " " + game.Show("eatItem_JUICE.LVL_panel"));
		Assert.Equal("False False True LVL 11", game.Show("eatItem_ICECREAM.go_item") + " " + game.Show("eatItem_ICECREAM.btn_buy") + " " + game.Show("eatItem_ICECREAM.LVL_panel") + " " + game.Show("eatItem_ICECREAM.LVL_panel_text"));
		game.Run("tap eatItem_JUICE.showWantToEat");
		Assert.Equal("True False", game.Show("eatItem_JUICE.go_Cant") + " " + game.Show("eat.go_wantto"));
		// HideWantCant hides the cannot panel again.
		game.Run("tap eatItem_JUICE.HideWantCant");
		Assert.Equal("False", game.Show("eatItem_JUICE.go_Cant"));
		game.Clean();
	}

	[Fact]
	public void TrainingPlansPayTheirRewardAndAreSavedDone()
	{
		// EDZES_FEKVOTAMASZ 10 and GIRLS index 14 are saved; tapping EdzoBa opens plan 1 with its
		// unlock enabled.
		var game = Playing(("EDZES_FEKVOTAMASZ", "10"), ("GIRLS", Girls(14)));
		game.Run("tap gameLogic.EladoAnim_EdzoBa true");
		Assert.Equal("True PLAN 1 True", game.Show("edzesek.gameObject") + " " + game.Show("edzesek.txt_fejlec") + " " + game.Show("edzesek.btn_unlock"));
		// buttonClick 2 picks the third plan, and its unlock sets character 2 of the nine in
		// EDZESTERVEK, giving "001000000", with money 300 and diamond 3.
		game.Run("tap edzesek.buttonClick 2", "tap edzesek.UnLock", "wait 0.1");
		Assert.Equal("001000000 300 3", PlayerPrefs.GetString("EDZESTERVEK") + " " + PlayerPrefs.GetInt("MONEY") + " " + PlayerPrefs.GetInt("DIAMOND"));
		// After a restart plan 3 shows its tick and no unlock button, so its done state comes back
		// from the save.
		game.Restart();
		game.Run("tap gameLogic.startButton", "tap gameLogic.EladoAnim_EdzoBa true", "tap edzesek.buttonClick 2");
		Assert.Equal("True False", game.Show("edzesek.edzesek_item3.go_pipa") + " " + game.Show("edzesek.btn_unlock.gameObject"));
		game.Clean();
	}

	[Fact]
	public void APlanBelowItsThresholdCannotBeUnlocked()
	{
		var game = Playing();
		// buttonClick 6 shows plan 7 with "now: 60%"; its unlock button is shown but reads False.
		game.Run("tap edzesek.gameObject.SetActive true", "tap edzesek.buttonClick 6");
		Assert.Equal("PLAN 7 now: 60% True False", game.Show("edzesek.txt_fejlec") + " " + game.Show("edzesek.txt_leiras1_kicsi") + " " + game.Show("edzesek.btn_unlock.gameObject") + " " + game.Show("edzesek.btn_unlock"));
		// Plan 6, at index 5, reads True on the same save.
		game.Run("tap edzesek.buttonClick 5");
		Assert.Equal("True", game.Show("edzesek.btn_unlock"));
		game.Clean();
	}

	[Fact]
	public void AchievementsOpenFromPushUpsBallsAndGirls()
	{
		var game = Playing(("EDZES_FEKVOTAMASZ", "10"), ("BALLS", "11111"), ("GIRLS", Girls(0, 13)));
		game.Run("tap achievements.gameObject.SetActive true");
		// With push-ups 10, all five balls and girls 0 and 13 saved, buttons 1 to 6 read True,
		// False, True, True, True, False.
		Assert.Equal("True False True True True False", string.Join(" ", new[] { 1, 2, 3, 4, 5, 6 }.Select(i => game.Show("achievements.btn" + i))));
		game.Clean();
	}
}
