/*
 * Drives a scripted new-game flow through the Game harness as text commands and checks that the
 * typed name, the chosen looks and the starting stats are kept in PlayerPrefs and come back after
 * Restart. The newGame script is shared: Saved runs all of it and then restarts, and the other
 * test classes start from that, while tests here run slices of it. Each test ends with Clean.
 */
using UnityEngine;
using Xunit;

public class NewGameTests
{
	/// <summary>
	/// Command script for one new character. Its first seven steps, up to keyboardOK, type the name
	/// and close the keyboard, and the rest shape the face and save. Tests split it at index 7, so
	/// a step added before keyboardOK moves that split.
	/// </summary>
	static readonly string[] newGame =
	{
		"tap gameLogic.startButton",
		"tap gameLogic.showCharacterCreator",
		"tap SimpleKeyboard.keyContainer.0.Button.onClick.Invoke",
		"tap SimpleKeyboard.keyContainer.1.Button.onClick.Invoke",
		"tap SimpleKeyboard.SpacePressed",
		"tap SimpleKeyboard.keyContainer.2.Button.onClick.Invoke",
		"tap gameLogic.keyboardOK",
		"tap playerCreator.showFace",
		"set playerCreator.slider_eye.value 0.5",
		"tap playerCreator.showSkinColor",
		"tap playerCreator.nextSkinColor",
		"tap playerCreator.showHair",
		"tap playerCreator.nextHair",
		"tap playerCreator.nextHairColor",
		"tap playerCreator.nextFacialHair",
		"tap playerCreator.nextFacialHairColor",
		"tap playerCreator.SaveCharacter",
		"wait 0.5",
	};

	/// <summary>A game whose character was just made, started again.</summary>
	public static Game Saved()
	{
		var game = new Game();
		game.Run(newGame);
		// Restarting after the save means callers start from a game that was loaded again, not
		// from the live creator.
		game.Restart();
		return game;
	}

	[Fact]
	public void NewGameSavesTheCharacterAndLoadsItAgain()
	{
		var game = new Game();
		// Keys 0, 1, space and 2 give the name asserted next.
		game.Run(newGame[..7]);
		Assert.Equal("AB C", PlayerPrefs.GetString("PLAYERNAME"));
		Assert.Equal("True", game.Show("gameLogic.go_karakterCreator"));
		// The remaining steps, from showFace to the final wait, finish the creator; afterwards the
		// first dialog is shown and the creator object is hidden.
		game.Run(newGame[7..]);
		Assert.Equal("True", game.Show("gameLogic.dialog_first"));
		Assert.Equal("False", game.Show("gameLogic.go_karakterCreator"));
		Assert.Equal(60, PlayerPrefs.GetFloat("LEFT_BICEPS"));
		Assert.Equal(100, PlayerPrefs.GetInt("HEALTH"));
		Assert.Equal("LVL10", game.Show("playerObject.text_level"));
		// Each next tap in the script moved its index from 1 to 2, and the slider set the eye to
		// 0.5; these asserts check the values survive Restart.
		game.Restart();
		Assert.Equal("0.5", game.Show("player.eye"));
		Assert.Equal("2", game.Show("player.skinColorNum"));
		Assert.Equal("2", game.Show("player.hairColorNum"));
		Assert.Equal("2", game.Show("player.facialHairColorNum"));
		// The key is built from the worn facial hair number, and it must hold 1.
		Assert.Equal(1, PlayerPrefs.GetInt("FACIALHAIR" + game.Show("player.facialHairNum")));
		game.Clean();
	}

	[Fact]
	public void ContinueNamesThePlayerShowsTheHudAndLevel()
	{
		var game = Saved();
		// Start on a saved game continues: the first token of the greeting dialog is the saved
		// name, and the HUD and both control sets are active.
		game.Run("tap gameLogic.startButton");
		Assert.Equal("AB C", game.Show("gameLogic.LDC_dialog_UI.tokens.0.value"));
		Assert.Equal("True True True", string.Join(" ", game.Show("gameLogic.HUD"), game.Show("gameLogic.controls_move"), game.Show("gameLogic.controls_rotate")));
		// Same reference means the fly camera's current mount is the player mount.
		Assert.Same(Commands.Resolve("flycamera.playermount"), Commands.Resolve("flycamera.currentmount"));
		Assert.Equal("LVL10", game.Show("playerObject.text_level"));
		// The true argument is passed on by the tap command; the log must record the dialog that
		// opened.
		game.Run("tap gameLogic.GirlAnim_Guggol true");
		Assert.Contains("DIALOG gameLogic.Female_guggol.female_dialog_2", game.Log);
		game.Clean();
	}

	[Fact]
	public void HairAndBeardColoursWrapBackToTheFirst()
	{
		var game = new Game();
		game.Run(newGame[..7]);
		// Eleven pairs of taps take both colours from 1 to 12, and the twelfth pair wraps them
		// back to 1.
		for (int i = 1; i < 12; i++) game.Run("tap playerCreator.nextHairColor", "tap playerCreator.nextFacialHairColor");
		Assert.Equal("12", game.Show("player.hairColorNum"));
		game.Run("tap playerCreator.nextHairColor", "tap playerCreator.nextFacialHairColor");
		Assert.Equal("1", game.Show("player.hairColorNum"));
		Assert.Equal("1", game.Show("player.facialHairColorNum"));
		game.Clean();
	}

	[Fact]
	public void KeyboardStopsAtItsMaximumAndDeletes()
	{
		var game = new Game();
		game.Run("tap SimpleKeyboard.gameObject.SetActive true");
		// Twenty presses on keys 0 to 19, but output stops at fifteen letters, A to O, so the
		// presses past the limit are dropped.
		for (int i = 0; i < 20; i++) game.Run("tap SimpleKeyboard.keyContainer." + i + ".Button.onClick.Invoke");
		Assert.Equal("ABCDEFGHIJKLMNO", game.Show("SimpleKeyboard.output"));
		// Delete removes only the last character.
		game.Run("tap SimpleKeyboard.DeletePressed");
		Assert.Equal("ABCDEFGHIJKLMN", game.Show("SimpleKeyboard.output"));
		game.Clean();
	}
}
