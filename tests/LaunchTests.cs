/*
 * These tests start the game on a given or empty save and check that the saved money and diamonds
 * are shown, and that the name dialog appears only after start on an empty save.
 */
using Xunit;

public class LaunchTests
{
	[Fact]
	public void LaunchLoadsTheSavedMoneyAndDiamonds()
	{
		var game = new Game("MONEY\t250", "DIAMOND\t7");
		Assert.Equal("playerObject.txt_money = 250\nplayerObject.txt_diamond = 7\n",
			game.Run("wait 1", "show playerObject.txt_money", "show playerObject.txt_diamond").Replace("\r", ""));
		game.Clean();
	}

	[Fact]
	public void WithNoSaveStartAsksForTheName()
	{
		var game = new Game();
		Assert.Equal("False", game.Show("gameLogic.dialog_firstStart"));
		game.Run("tap gameLogic.startButton");
		Assert.Equal("True", game.Show("gameLogic.dialog_firstStart"));
		game.Clean();
	}
}
