/*
 * Checks smaller game parts through the Game harness: the talk popup's timed lines, the keyboard
 * demo that asks a name and an age, timed show and hide of effects, the coin buttons, the HUD bars
 * and the particle effects after a training level. Each test drives the parts with tap, set and
 * wait commands, reads them back with Show or Commands.Resolve and ends with Clean. The timing
 * asserts depend on wait advancing game time, so each checked moment sits just before or just
 * after a boundary.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class PartsTests
{
	[Fact]
	public void TalkShowsItsLinesOneAfterAnotherEveryPeriodThenHides()
	{
		var game = new Game();
		// Before talking, the popup object is hidden and its button shown.
		Assert.Equal("False True", game.Show("talk.go_pult") + " " + game.Show("talk.btn_pult"));
		// isEnterOnObject is set first; period 1 makes each line last one second of waited time.
		game.Run("set player.isEnterOnObject True", "set talk.period 1", "tap talk.Show_talk");
		Assert.Equal("True False elso sor...", game.Show("talk.go_pult") + " " + game.Show("talk.btn_pult") + " " + game.Show("talk.TalkText"));
		// At 0.9 s the first line is still shown; at 1.1 s the second one is, and talking goes on.
		game.Run("wait 0.9");
		Assert.Equal("elso sor...", game.Show("talk.TalkText"));
		game.Run("wait 0.2");
		Assert.Equal("...masodik sor True", game.Show("talk.TalkText") + " " + game.Show("talk.istalking"));
		Assert.DoesNotContain("hide", game.Show("talk.anim_popup.parameters"));
		// One more second, past the last line, ends the talk: the animator gets its hide trigger
		// and the player flag is cleared.
		game.Run("wait 1");
		Assert.Equal("False [hide, True] False", game.Show("talk.istalking") + " " + game.Show("talk.anim_popup.parameters") + " " + game.Show("player.isEnterOnObject"));
		game.Clean();
	}

	[Fact]
	public void KeyboardDemoAsksTheNameAndTheAgeAndGreets()
	{
		var game = new Game();
		game.Run("tap InputDemo.gameObject.SetActive true");
		// Opening the demo opens the keyboard with no title and both demo buttons disabled until a
		// name is entered.
		Assert.Equal("True False False False", string.Join(" ", game.Show("SimpleKeyboard.gameObject"), game.Show("SimpleKeyboard.title.gameObject"), game.Show("InputDemo.changeButton.enabled"), game.Show("InputDemo.ageButton.enabled")));
		// Here keys 0 and 1 type QW, not the A and B of the new-game keyboard, and the reply
		// already shows age 21 before any age was typed.
		game.Run("tap SimpleKeyboard.keyContainer.0.Button.onClick.Invoke", "tap SimpleKeyboard.keyContainer.1.Button.onClick.Invoke", "tap SimpleKeyboard.OKPressed");
		Assert.Equal("Hello, QW!\nYou are 21", game.Show("InputDemo.replyText"));
		Assert.Equal("False True", game.Show("SimpleKeyboard.gameObject") + " " + game.Show("InputDemo.ageButton.enabled"));
		game.Run("tap InputDemo.AgeButtonPress");
		// The age keyboard opens filled with the current age and a grid of 4 columns.
		Assert.Equal("21 4", game.Show("SimpleKeyboard.output") + " " + game.Show("SimpleKeyboard.keyContainer.GridLayoutGroup.constraintCount"));
		// Two deletes clear 21, and keys 0 and 1 of this grid type 78.
		game.Run("tap SimpleKeyboard.DeletePressed", "tap SimpleKeyboard.DeletePressed", "tap SimpleKeyboard.keyContainer.0.Button.onClick.Invoke", "tap SimpleKeyboard.keyContainer.1.Button.onClick.Invoke", "tap SimpleKeyboard.OKPressed");
		Assert.Equal("Hello, QW!\nYou are 78", game.Show("InputDemo.replyText"));
		// An age that does not parse, such as ".", becomes 0; the name stays.
		game.Run("tap InputDemo.AgeButtonPress", "tap SimpleKeyboard.DeletePressed", "tap SimpleKeyboard.DeletePressed", "tap SimpleKeyboard.keyContainer.11.Button.onClick.Invoke", "tap SimpleKeyboard.OKPressed");
		Assert.Equal("Hello, QW!\nYou are 0", game.Show("InputDemo.replyText"));
		game.Run("tap InputDemo.OnKeyboardIconPress");
		// The keyboard icon reopens the name keyboard with QW and 10 columns; TrimEnd drops any
		// trailing '|' characters after the text.
		Assert.Equal("QW 10", game.Show("SimpleKeyboard.output").TrimEnd('|') + " " + game.Show("SimpleKeyboard.keyContainer.GridLayoutGroup.constraintCount"));
		game.Clean();
	}

	[Fact]
	public void SmallPartsShowHideAndFillAsTheyShould()
	{
		var game = NewGameTests.Saved();
		// On a saved game the training text is shown, and three seconds after start it is hidden.
		Assert.Equal("True", game.Show("txt_edzes.gameObject"));
		game.Run("tap gameLogic.startButton", "wait 3");
		Assert.Equal("False False False", game.Show("txt_edzes.gameObject") + " " + game.Show("sziv_script.gameObject") + " " + game.Show("particle_disable.gameObject"));
		// After both are enabled again, the particle object hides between 0.9 and 1.1 s, and the
		// heart object between 2.7 and 2.9 s, as the summed waits show.
		game.Run("tap sziv_script.gameObject.SetActive true", "tap particle_disable.gameObject.SetActive true", "wait 0.9");
		Assert.Equal("True True", game.Show("sziv_script.gameObject") + " " + game.Show("particle_disable.gameObject"));
		game.Run("wait 0.2");
		Assert.Equal("True False", game.Show("sziv_script.gameObject") + " " + game.Show("particle_disable.gameObject"));
		game.Run("wait 1.6");
		Assert.Equal("True", game.Show("sziv_script.gameObject"));
		game.Run("wait 0.2");
		Assert.Equal("False", game.Show("sziv_script.gameObject"));

		// cantTrain.hide closes its popup and clears the player's enter flag.
		game.Run("tap cantTrain.go_cantTrain.SetActive true", "set player.isEnterOnObject True", "tap cantTrain.hide");
		Assert.Equal("False False", game.Show("cantTrain.go_cantTrain") + " " + game.Show("player.isEnterOnObject"));
		// With _enabled unset, Click shows the enabled object and not the disabled one; once
		// _enabled is True, Click shows the disabled one.
		game.Run("tap gameLogic.coin_barber.Click");
		Assert.Equal("True False", game.Show("gameLogic.coin_barber.enabled_gameObject") + " " + game.Show("gameLogic.coin_barber.disabled_gameObject"));
		game.Run("set gameLogic.coin_barber._enabled True", "tap gameLogic.coin_barber.Click");
		Assert.Equal("True", game.Show("gameLogic.coin_barber.disabled_gameObject"));
		// reps.setText copies edzes.reps, here 7, into its text.
		game.Run("tap balls_text.setEnable", "set edzes.reps 7", "tap reps.setText");
		Assert.Equal("False 7", game.Show("balls_text.gameObject") + " " + game.Show("reps.txt_rep"));
		// The full-screen object's scale is checked against a 1280 by 720 screen.
		Assert.Equal("(1280.0, 720.0, 0.0)", game.Show("fullScreen.transform.localScale"));
		var look = ((Component)Commands.Resolve("lookAtCam")).transform;
		// The dot product of lookAtCam's forward with the unit vector towards the main camera must
		// pass 0.999, which allows about 2.6 degrees off.
		Assert.True(Vector3.Dot(look.forward, (Camera.main.transform.position - look.position).normalized) > 0.999f);

		// The bars: "N %", and the bar grows to N of its maximum.
		Assert.Equal("100 %", game.Show("playerObject.health.bar.valueText"));
		var xp = (script_HUD)Commands.Resolve("playerObject.ScriptXP");
		float value = float.Parse(game.Show("playerObject.ScriptXP.valueText").Replace(" %", ""), CultureInfo.InvariantCulture);
		// The value must lie strictly inside the range so the scale check below is not made at
		// either end.
		Assert.InRange(value, 1f, xp.MaxValue - 1f);
		// The bar's x scale is (value - 0.001) / MaxValue to three places; for example 50 of 100
		// gives 0.49999.
		Assert.Equal((value - 0.001f) / xp.MaxValue, ((Transform)Commands.Resolve("playerObject.ScriptXP.content.transform")).localScale.x, 3);
		game.Clean();
	}

	[Fact]
	public void TrainingEffectsTintTheirStretchAndGoAfterTheirDuration()
	{
		var game = NewGameTests.Saved();
		// Level 1 is started and, after 130 Push taps, the level-completed effect is spawned under
		// camera_shake.
		game.Run("tap gameLogic.startButton", "tap levelSelector.showLevelSelector 1", "tap levelSelector.inditClick", "wait 5");
		for (int i = 0; i < 130; i++) game.Run("tap fekvotamasz.Push");
		game.Run("wait 0.1");
		var shaking = ((Component)Commands.Resolve("camera_shake")).transform;
		Assert.Contains(shaking.Cast<Transform>(), t => t.name == "particle_LEVEL_COMPLETED");
		// Every effect child's stretch particle system must start with a colour range up to white,
		// with the red of its lower colour between 0.1 and 1.1.
		foreach (Transform effect in shaking)
		{
			var tint = effect.GetComponent<particle_gameObject>().stretch.GetComponent<ParticleSystem>().main.startColor;
			Assert.Equal(Color.white, tint.colorMax);
			Assert.InRange(tint.colorMin.r, 0.1f, 1.1f);
		}
		game.Run("wait 1");
		// One second later every effect has removed itself.
		Assert.Equal(0, shaking.childCount);
		game.Clean();
	}
}
