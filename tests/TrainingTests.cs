/*
 * Drives the training screens of a started game through text commands and checks the rewards
 * screen, the stars and the saved scores. Ready builds each game from a cached save of a made
 * character plus extra "KEY value" lines, so each test in this class starts from that base. The
 * trainings table gives, for each training number, the command that opens it, its rep count at
 * level 1 and an action that performs one rep. Abs and PushUps run whole sets for the other tests,
 * which then read values back through Show and PlayerPrefs before calling Clean.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class TrainingTests
{
	/// <summary>
	/// The seventeen muscle keys that Muscles writes into a save, each with the same value.
	/// </summary>
	static readonly string[] muscles =
	{
		"ABS", "NECK", "BACK", "HIP", "LEFT_SHOULDER", "LEFT_BICEPS", "LEFT_TRICEPS", "LEFT_FOREARM", "LEFT_CALF", "LEFT_THIGH", "CHEST",
		"RIGHT_SHOULDER", "RIGHT_BICEPS", "RIGHT_TRICEPS", "RIGHT_FOREARM", "RIGHT_CALF", "RIGHT_THIGH",
	};

	/// <summary>
	/// Pairs every muscle key with one value: Muscles("80") gives "ABS 80", "NECK 80" and so on
	/// through "RIGHT_THIGH 80", ready to be passed to Ready.
	/// </summary>
	static string[] Muscles(string value) => muscles.Select(m => m + " " + value).ToArray();

	/// <summary>
	/// Repeats the whole group of lines n times in order, so Times(2, "a", "b") yields a, b, a, b;
	/// used to script repeated taps or slider cycles as one Run call.
	/// </summary>
	static string[] Times(int n, params string[] lines) => Enumerable.Repeat(lines, n).SelectMany(l => l).ToArray();

	/// <summary>
	/// Lines of the made character's save, read by the first Ready call and reused by every later
	/// one; null until then.
	/// </summary>
	static string[] made;

	/// <summary>A game on the save of a made character with these values ("KEY value") over it, continued.</summary>
	static Game Ready(params string[] saved)
	{
		// Only the first call creates the made character through NewGameTests.Saved and reads its
		// save file from PlayerPrefs.path, so later games share those cached lines.
		if (made == null) { NewGameTests.Saved(); made = File.ReadAllLines(PlayerPrefs.path); }
		// Extra values are appended after the cached lines with every space replaced by a tab,
		// which lets callers write "CHEST 61.25" with a space.
		var game = new Game(made.Concat(saved.Select(s => s.Replace(' ', '\t'))).ToArray());
		// The game is started from the save before the test drives it.
		game.Run("tap gameLogic.startButton");
		return game;
	}

	/// <summary>
	/// Parses with the invariant culture so a shown value such as "0.85" reads the same on any
	/// machine locale.
	/// </summary>
	static float Number(Game game, string path) => float.Parse(game.Show(path), CultureInfo.InvariantCulture);

	// Each training at level 1: how the player opens it, its reps, and one rep through its own input.
	static readonly Dictionary<int, (string open, int reps, Action<Game> rep)> trainings = new()
	{
		[1] = ("tap levelSelector.showLevelSelector 1", 10, g => g.Run(Times(13, "tap fekvotamasz.Push"))),
		[2] = ("tap levelSelector.showLevelSelector 2", 10, g =>
		{
			// The slider is pushed to its end and the button is asserted to be on before it is
			// tapped; the 0.3 wait lets game time pass before the next rep.
			g.Run("set huzo.slider.value 1");
			Assert.Equal("True", g.Show("huzo.btn_push"));
			g.Run("tap huzo.Push", "wait 0.3");
		}),
		[3] = ("tap levelSelector.showLevelSelector 3", 6, g => { g.Run(Times(13, "tap biceps.Push_bal")); g.Run(Times(13, "tap biceps.Push_jobb")); }),
		[4] = ("tap levelSelector.showLevelSelector 4", 10, g => g.Run("set abs.slider.value 1", "set abs.slider.value 0")),
		[5] = ("tap levelSelector.showLevelSelector 5", 6, g => { g.Run("tap chest.Down1", "tap chest.Down2"); g.Run(Times(12, "tap chest.Push")); g.Run("tap chest.Up1", "tap chest.Up2"); }),
		[6] = ("tap levelSelector.showLevelSelector 6", 8, g => g.Run("set vall.slider1.value 1", "set vall.slider2.value 1", "set vall.slider1.value 0", "set vall.slider2.value 0")),
		[7] = ("tap levelSelector.showLevelSelector 7", 8, g => g.Run(Times(13, "tap triceps.Push"))),
		[8] = ("tap gameLogic.show_comb", 8, g =>
		{
			while (Number(g, "comb.slider") < 0.85f) g.Run("wait 0.02");
			// The loop above polls in 0.02 steps until the comb slider reads at least 0.85, and
			// only then are Push and Up tapped.
			g.Run("tap comb.Push", "tap comb.Up");
		}),
		[9] = ("tap gameLogic.show_vadli", 10, g => { g.Run(Times(13, "tap calf.push1")); g.Run("tap calf.Down2", "wait 0.4", "tap calf.Up2"); }),
		[10] = ("tap gameLogic.show_running", 760, g => g.Run("tap running.push1", "tap running.push2", "wait 0.04")),
	};

	/// <summary>
	/// Runs each of the ten trainings at level 1 and expects a full set of reps to end with three
	/// stars.
	/// </summary>
	[Theory]
	[InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)]
	[InlineData(6)] [InlineData(7)] [InlineData(8)] [InlineData(9)] [InlineData(10)]
	public void EachTrainingRunsToThreeStarsThroughItsOwnInput(int n)
	{
		// Every muscle at 80 plus SHOE 2 is written over the made save before starting.
		var game = Ready(Muscles("80").Append("SHOE 2").ToArray());
		var (open, reps, rep) = trainings[n];
		// After opening, inditClick and a 5 second wait come before the first rep; rewards must
		// not be showing yet.
		game.Run(open, "tap levelSelector.inditClick", "wait 5");
		Assert.Equal("False", game.Show("rewards"));
		for (int i = 0; i < reps; i++)
		{
			rep(game);
			// Halfway, by integer division, the set must still be running: i = 5 of 10, 3 of 6, 4
			// of 8, or 380 of 760.
			if (i == reps / 2) Assert.Equal("False", game.Show("rewards"));
		}
		// A short wait after the last rep comes before rewards are expected to show.
		game.Run("wait 0.1");
		Assert.Equal("True", game.Show("rewards"));
		Assert.Equal("3", game.Show("rewards.stars"));
		// reps equal to maxRep shows every scripted rep was counted.
		Assert.Equal(game.Show("edzes.maxRep"), game.Show("edzes.reps"));
		// The score for training n at level 1 is saved as "1_3"; the other tests save "1_0" after
		// an unlock and "1_1" or "1_2" for fewer stars.
		Assert.Equal("1_3", PlayerPrefs.GetString("EDZES" + n + "_LEVEL1"));
		game.Clean();
	}

	[Fact]
	public void ChoosingATrainingShowsItsLevelsAndRefusesWithoutShoesMusclesOrHealth()
	{
		// Push-ups level 1 is saved as "1_2", so the selector shows the second star but not the
		// third.
		var game = Ready("EDZES1_LEVEL1 1_2");
		game.Run("tap levelSelector.showLevelSelector 1");
		Assert.Equal("True PUSH-UPS LEVEL 1 True False", string.Join(" ", game.Show("levelSelector"), game.Show("levelSelector.txt_fejlec"), game.Show("levelSelector.txt_level"), game.Show("levelSelector.go_star2"), game.Show("levelSelector.go_star3")));
		Assert.Equal("CHEST +10 -15", string.Join(" ", game.Show("levelSelector.txt_izom_1"), game.Show("levelSelector.txt_izom_1_value"), game.Show("levelSelector.txt_healthPlus_value")));
		// prevLevel from level 1 wraps round to level 5, which shows as disabled.
		game.Run("tap levelSelector.prevLevel");
		Assert.Equal("LEVEL 5 True", game.Show("levelSelector.txt_level") + " " + game.Show("levelSelector.go_disabled"));
		// Two nextLevel taps from level 5 go through level 1 to level 2.
		game.Run("tap levelSelector.nextLevel", "tap levelSelector.nextLevel");
		Assert.Equal("LEVEL 2", game.Show("levelSelector.txt_level"));
		// Once the selector is closed, the comb, vadli and running taps each open a dialog instead
		// of the selector.
		game.Run("tap levelSelector.Close", "tap gameLogic.show_comb", "tap gameLogic.show_vadli", "tap gameLogic.show_running");
		Assert.Equal("False", game.Show("levelSelector"));
		// Splitting yields one more piece than there are matches, so Length - 1 counts them: two
		// comb dialogs give three pieces.
		Assert.Equal(2, game.Log.Split("DIALOG gameLogic.dialog_Edzes_Comb").Length - 1);
		Assert.Contains("DIALOG gameLogic.dialog_Edzes_Running", game.Log);
		// With health set to 19, inditClick shows the cannot-train panel and fekvotamasz stays
		// closed.
		game.Run("tap levelSelector.showLevelSelector 1", "set playerObject.health.CurrentVal 19", "tap levelSelector.inditClick");
		Assert.Equal("True False", game.Show("levelSelector.go_cant_train_energie") + " " + game.Show("fekvotamasz"));
		game.Clean();
	}

	[Fact]
	public void UnlockingALevelTakesADiamondAndRefusesOutOfOrderOrWithoutDiamonds()
	{
		// One diamond is saved over the made character.
		var game = Ready("DIAMOND 1");
		// From level 1, two nextLevel taps reach level 3, which is refused until level 2 is
		// unlocked.
		game.Run("tap levelSelector.showLevelSelector 1", "tap levelSelector.nextLevel", "tap levelSelector.nextLevel", "tap levelSelector.inditClick");
		Assert.Equal("True FIRST UNLOCK LEVEL 2!", game.Show("levelSelector.go_cant") + " " + game.Show("levelSelector.txt_cant"));
		game.Run("tap levelSelector.prevLevel", "tap levelSelector.inditClick");
		Assert.Equal("True SURE UNLOCK LEVEL 2?", game.Show("levelSelector.go_wantto") + " " + game.Show("levelSelector.txt_wantto"));
		// Unlocking level 2 spends the only diamond, hides the confirm panel and saves the level
		// as "1_0".
		game.Run("tap levelSelector.unlockLevel");
		Assert.Equal("False False 0", game.Show("levelSelector.go_wantto") + " " + game.Show("levelSelector.go_disabled") + " " + game.Show("playerObject.txt_diamond"));
		Assert.Equal(("1_0", 0), (PlayerPrefs.GetString("EDZES1_LEVEL2"), PlayerPrefs.GetInt("DIAMOND")));
		// Level 3 is now refused for want of diamonds, while going back to the unlocked level 2
		// starts fekvotamasz.
		game.Run("tap levelSelector.nextLevel", "tap levelSelector.inditClick");
		Assert.Equal("True YOU DON'T HAVE ENOUGH DIAMOND!", game.Show("levelSelector.go_cant_diamond") + " " + game.Show("levelSelector.txt_cant_diamond"));
		game.Run("tap levelSelector.prevLevel", "tap levelSelector.inditClick");
		Assert.Equal("True", game.Show("fekvotamasz"));
		game.Clean();
	}

	/// <summary>
	/// Runs one abs set at level 1 with the given number of slider cycles, checks that rewards and
	/// the push animation are hidden right after, then waits 10 seconds; the timer test shows the
	/// set has ended with the timer at 0 by then.
	/// </summary>
	static void Abs(Game game, int reps)
	{
		game.Run("tap levelSelector.showLevelSelector 4", "tap levelSelector.inditClick", "wait 5");
		game.Run(Times(reps, "set abs.slider.value 1", "set abs.slider.value 0"));
		Assert.Equal("False False", game.Show("rewards") + " " + game.Show("abs.anim_push.gameObject"));
		game.Run("wait 10");
	}

	[Fact]
	public void ASetThatRunsOutOfTimeEndsWithFewerStarsAndNoDoubling()
	{
		var game = Ready();
		// Ads are marked not ready, and the finally block sets Advertisement.ready back to true
		// even if Abs fails, so the change doesn't carry into later tests.
		game.Run("set Advertisement.ready False");
		try { Abs(game, 3); }
		finally { Advertisement.ready = true; }
		// Three reps that run out of time give one star and a timer of 0.
		Assert.Equal("True 1 0", game.Show("rewards") + " " + game.Show("rewards.stars") + " " + game.Show("edzes.txt_timer"));
		Assert.Equal("True False", game.Show("rewards.go_star1") + " " + game.Show("rewards.go_star2"));
		// One star gives +12 muscle, +1 money, +0 diamond and -15 health, and the doubling button
		// stays hidden.
		Assert.Equal("+ 12 + 1 + 0 -15", string.Join(" ", game.Show("rewards.txt_muscle"), game.Show("rewards.txt_money"), game.Show("rewards.txt_diamond"), game.Show("rewards.txt_health")));
		Assert.Equal("False", game.Show("rewards.go_btn_doubleRewards"));
		Assert.Equal("1_1", PlayerPrefs.GetString("EDZES4_LEVEL1"));
		game.Clean();
	}

	[Fact]
	public void StarsFollowTheRepThresholdsAndOnlyABetterScoreIsSaved()
	{
		var game = Ready();
		// The sets run in this order: 6 reps give 2 stars, 5 give 1 and 2 give 0.
		foreach (var (reps, stars) in new[] { (6, "2"), (5, "1"), (2, "0") })
		{
			Abs(game, reps);
			Assert.Equal(stars, game.Show("rewards.stars"));
			// Closing rewards returns to the selector, ready for the next set.
			game.Run("tap rewards.closeRewards");
		}
		// After 2, 1 and 0 stars the saved score stays "1_2", the best of the three.
		Assert.Equal("1_2", PlayerPrefs.GetString("EDZES4_LEVEL1"));
		game.Clean();
	}

	/// <summary>
	/// Runs a full push-ups set at level 1: ten reps through the table's own rep action, then the
	/// short wait after which rewards are checked.
	/// </summary>
	static void PushUps(Game game)
	{
		game.Run("tap levelSelector.showLevelSelector 1", "tap levelSelector.inditClick", "wait 5");
		for (int i = 0; i < 10; i++) trainings[1].rep(game);
		game.Run("wait 0.1");
	}

	[Fact]
	public void RewardsShowTheGainsDoubleTheMoneyAndCloseAppliesAndSavesThem()
	{
		// Nutrition 3 is active with value 3; the set lowers the value to 2.
		var game = Ready("NUTRITION_NUMBER 3", "NUTRITION_VALUE 3");
		PushUps(game);
		Assert.Equal("False", game.Show("gameLogic.HUD"));
		Assert.Equal("True True True", string.Join(" ", game.Show("rewards.go_star1"), game.Show("rewards.go_star2"), game.Show("rewards.go_star3")));
		Assert.Equal("+ 27 + 5 + 1 -15", string.Join(" ", game.Show("rewards.txt_muscle"), game.Show("rewards.txt_money"), game.Show("rewards.txt_diamond"), game.Show("rewards.txt_health")));
		Assert.Equal(("True", 2), (game.Show("rewards.go_nutrition3"), PlayerPrefs.GetInt("NUTRITION_VALUE")));
		Assert.Equal("True", game.Show("rewards.go_btn_doubleRewards"));
		// Doubling takes money from +5 to +10 and hides its button.
		game.Run("tap rewards.doubleRewards");
		Assert.Equal("+ 10 False", game.Show("rewards.txt_money") + " " + game.Show("rewards.go_btn_doubleRewards"));
		game.Run("tap rewards.closeRewards");
		// Closing applies the gains: money 10 (the doubled +10), diamond 1, health 85 after the
		// -15, chest 61.1 and abs 60.1.
		Assert.Equal((10, 1, 85, 61.1f, 60.1f), (PlayerPrefs.GetInt("MONEY"), PlayerPrefs.GetInt("DIAMOND"), PlayerPrefs.GetInt("HEALTH"), PlayerPrefs.GetFloat("CHEST"), PlayerPrefs.GetFloat("ABS")));
		Assert.Equal("10 1 LVL10 92/240", string.Join(" ", game.Show("playerObject.txt_money"), game.Show("playerObject.txt_diamond"), game.Show("playerObject.text_level"), game.Show("playerObject.text_xp")));
		Assert.Equal("False True True", game.Show("rewards") + " " + game.Show("levelSelector") + " " + game.Show("gameLogic.HUD"));
		Assert.Equal("False", game.Show("level_up"));
		game.Clean();
	}

	[Fact]
	public void MusclesStopAt80UnlessNutrition5IsActive()
	{
		// Every muscle at 80; after push-ups chest is still 80.
		var game = Ready(Muscles("80"));
		PushUps(game);
		game.Run("tap rewards.closeRewards");
		Assert.Equal(80f, PlayerPrefs.GetFloat("CHEST"));
		// A second game adds nutrition 5 with value 2: the gain shows +95, chest reaches 81.5 and
		// abs 80.5, and the value drops to 1.
		game = Ready(Muscles("80").Concat(new[] { "NUTRITION_NUMBER 5", "NUTRITION_VALUE 2" }).ToArray());
		PushUps(game);
		Assert.Equal("+ 95 True", game.Show("rewards.txt_muscle") + " " + game.Show("rewards.go_nutrition5"));
		game.Run("tap rewards.closeRewards");
		Assert.Equal((81.5f, 80.5f, 1), (PlayerPrefs.GetFloat("CHEST"), PlayerPrefs.GetFloat("ABS"), PlayerPrefs.GetInt("NUTRITION_VALUE")));
		game.Clean();
	}

	[Fact]
	public void ALevelUpShowsItsPopupWhichLeadsBackToTheSelector()
	{
		// Muscles at 68.8 still show level 10, and one push-ups set lifts it to 11, so the
		// level-up popup shows instead of the selector.
		var game = Ready(Muscles("68.8"));
		Assert.Equal("LVL10", game.Show("playerObject.text_level"));
		PushUps(game);
		game.Run("tap rewards.closeRewards");
		Assert.Equal("LVL11 True False", game.Show("playerObject.text_level") + " " + game.Show("level_up") + " " + game.Show("levelSelector"));
		// Ending the popup hides it and its confetti and brings the selector back.
		game.Run("tap level_up.endLevelUpScreen");
		Assert.Equal("False False True", game.Show("level_up") + " " + game.Show("level_up.go_confetti") + " " + game.Show("levelSelector"));
		game.Clean();
	}

	[Fact]
	public void BodyStatsShowEveryMuscleOutOf1000UnlessTheSelectorOrAtmIsOpen()
	{
		// Chest is saved as 61.25 and shows as 612/1000, while right calf, left at the made value,
		// shows 600/1000.
		var game = Ready("CHEST 61.25");
		// The stats screen doesn't open while the selector or buycoin is showing; it opens only
		// after both are closed.
		game.Run("tap levelSelector.showLevelSelector 1", "tap player_datas.show");
		Assert.Equal("False", game.Show("player_datas"));
		game.Run("tap levelSelector.Close", "tap buycoin.showBuyCoin", "tap player_datas.show");
		Assert.Equal("True False", game.Show("buycoin") + " " + game.Show("player_datas"));
		game.Run("tap buycoin.closeBuyCoin", "tap player_datas.show");
		Assert.Equal("True 612/1000 600/1000", string.Join(" ", game.Show("player_datas"), game.Show("player_datas.txt_chest"), game.Show("player_datas.txt_right_calf")));
		game.Clean();
	}
}
