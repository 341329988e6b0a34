/*
 * Checks the coin shop with store purchases, the options panel, the menu popup and the audio
 * through the Game harness. Purchases go through UnityPurchasing, whose approve hook decides the
 * outcome: when it is not set, the three purchases tried are logged as PaymentDeclined, and when
 * it returns true they are granted. Audio resolves an AudioSource, and Last reads the clip and
 * volume of its latest play. The option tests compare volumes and quality with the values saved in
 * PlayerPrefs, including after Close and after Restart.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests
{
	static AudioSource Audio(string path) => (AudioSource)Commands.Resolve(path);
	/// <summary>
	/// Index ^1 is the latest play and fails when nothing has played yet.
	/// </summary>
	static (AudioClip clip, float volume) Last(string path) => Audio(path).played[^1];

	[Fact]
	public void ShopShowsStorePricesAndDeclinedPurchasesGrantNothing()
	{
		var game = NewGameTests.Saved();
		// The price texts are set to x first so the test can see showBuyCoin replace them; here
		// they come out empty.
		game.Run("set buycoin.txt_Coin_Big_Price.text x", "set buycoin.txt_noads_Price.text x", "tap buycoin.showBuyCoin");
		Assert.Equal("True", game.Show("buycoin.gameObject"));
		Assert.Equal("", game.Show("buycoin.txt_Coin_Big_Price") + game.Show("buycoin.txt_noads_Price"));
		game.Run("tap buycoin.buycoinBig", "tap buycoin.buyDiamond", "tap buycoin.buycoinNoAds", "wait 0.5");
		// Splitting on the message gives one more piece than there are matches, hence the minus
		// one.
		Assert.Equal(3, game.Log.Split("PURCHASE FAILED: PaymentDeclined").Length - 1);
		Assert.Equal("0 0 False", string.Join(" ", game.Show("playerObject.money"), game.Show("playerObject.diamond"), game.Show("player.noAds")));
		Assert.Equal(0, PlayerPrefs.GetInt("NOADS"));
		game.Run("tap buycoin.closeBuyCoin");
		Assert.Equal("False", game.Show("buycoin.gameObject"));
		game.Clean();
	}

	[Fact]
	public void ShopOpensBeforeTheStoreIsReady()
	{
		var game = NewGameTests.Saved();
		((IAPManager)Commands.Resolve("IAPManager")).m_StoreController = null;
		game.Run("set buycoin.txt_Coin_Big_Price.text x", "tap buycoin.showBuyCoin");
		Assert.Equal("True x", game.Show("buycoin.gameObject") + " " + game.Show("buycoin.txt_Coin_Big_Price"));
		game.Clean();
	}

	[Theory]
	[InlineData("levelSelector")]
	[InlineData("player_datas")]
	public void ShopStaysShutOverTheLevelSelectorOrBodyStats(string panel)
	{
		var game = NewGameTests.Saved();
		// Either panel being active keeps the shop from opening.
		game.Run("tap " + panel + ".gameObject.SetActive true", "tap buycoin.showBuyCoin");
		Assert.Equal("False", game.Show("buycoin.gameObject"));
		game.Clean();
	}

	[Fact]
	public void ApprovedPurchasesGrantTheirGoodsOnce()
	{
		var game = NewGameTests.Saved();
		// The hook is static, so finally clears it even if a step throws, and later tests see
		// declines again.
		UnityPurchasing.approve = id => true;
		try { game.Run("tap buycoin.showBuyCoin", "tap buycoin.buycoinBig", "tap buycoin.buyDiamond", "tap buycoin.buycoinNoAds", "wait 1"); }
		finally { UnityPurchasing.approve = null; }
		// The big coin pack gives 2000 money, the diamond pack 10 diamonds, and no-ads sets the
		// flag.
		Assert.Equal("2000 10 True", string.Join(" ", game.Show("playerObject.money"), game.Show("playerObject.diamond"), game.Show("player.noAds")));
		game.Restart();
		// The same totals after Restart and a wait show the goods were kept and not granted a
		// second time.
		game.Run("wait 1");
		Assert.Equal("2000 10 True", string.Join(" ", game.Show("playerObject.money"), game.Show("playerObject.diamond"), game.Show("player.noAds")));
		game.Clean();
	}

	[Fact]
	public void OptionsLoadTheSavedValuesMoveTheVolumesAndOkSavesThem()
	{
		var game = NewGameTests.Saved();
		game.Run("tap options.gameObject.SetActive true");
		// The saved defaults are 0.05 for music and 0.1 for sounds.
		Assert.Equal("0.05 0.1", game.Show("options.slider_music") + " " + game.Show("options.slider_sfx"));
		game.Run("set options.slider_music.value 0.3", "set options.slider_sfx.value 0.4", "tap options.High");
		Assert.Equal(0.3f, Audio("music.audio").volume, 5);
		// The water sound plays at half the sound volume: 0.4 gives 0.2.
		Assert.Equal(0.2f, Audio("gameLogic.Sfx_water").volume, 5);
		game.Run("tap options.OK", "tap options.gameObject.SetActive false");
		// High is saved as 3 in QUALITY, while the quality level it sets is 5.
		Assert.Equal((3, 0.3f, 0.4f), (PlayerPrefs.GetInt("QUALITY"), PlayerPrefs.GetFloat("MUSIC"), PlayerPrefs.GetFloat("SFX")));
		// Quality is reset to 0 so only loading the saved value can bring 5 back.
		QualitySettings.SetQualityLevel(0);
		game.Restart();
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Assert.Equal(0.3f, Audio("music.audio").volume, 5);
		game.Clean();
	}

	[Fact]
	public void QualityButtonsSetTheLevelTheEffectAndWhichButtonIsPressable()
	{
		var game = NewGameTests.Saved();
		game.Run("tap options.gameObject.SetActive true");
		// Each button sets its level and the Beautify state and disables only itself; for example
		// after Medium the buttons read True False True.
		foreach (var (button, level, effect) in new[] { ("Low", 0, "False False"), ("Medium", 2, "True False"), ("High", 5, "True True") })
		{
			game.Run("tap options." + button);
			Assert.Equal(level, QualitySettings.GetQualityLevel());
			Assert.Equal(effect, game.Show("Beautify.enabled") + " " + game.Show("Beautify.bloom"));
			Assert.Equal(string.Join(" ", new[] { "Low", "Medium", "High" }.Select(b => b != button)),
				string.Join(" ", game.Show("options.btn_low"), game.Show("options.btn_medium"), game.Show("options.btn_high")));
		}
		game.Clean();
	}

	[Fact]
	public void CloseAfterASliderChangePutsTheSavedOnesBack()
	{
		var game = NewGameTests.Saved();
		// High is saved with OK, then the sliders and Low change the live values without saving.
		game.Run("tap options.gameObject.SetActive true", "tap options.High", "tap options.OK",
			"set options.slider_music.value 0.8", "set options.slider_sfx.value 0.6", "tap options.Low");
		Assert.Equal(0.8f, Audio("music.audio").volume, 5);
		// Close puts back the saved sliders and volumes, 0.05 and 0.1 with the water at half, and
		// the saved High: level 5, player.quality 3 and the high button not pressable.
		game.Run("tap options.Close");
		Assert.Equal("0.05 0.1", game.Show("options.slider_music") + " " + game.Show("options.slider_sfx"));
		Assert.Equal(0.05f, Audio("music.audio").volume, 5);
		Assert.Equal(0.05f, Audio("gameLogic.Sfx_water").volume, 5);
		Assert.Equal((5, "3", "False"), (QualitySettings.GetQualityLevel(), game.Show("player.quality"), game.Show("options.btn_high")));
		game.Clean();
	}

	[Fact]
	public void MenuShowsAndItsHideAnimationHidesIt()
	{
		var game = NewGameTests.Saved();
		Assert.Equal("False", game.Show("menu.go_hidemenu"));
		game.Run("tap menu.Show_menu");
		Assert.Equal("True True", game.Show("menu.go_menu") + " " + game.Show("menu.go_hidemenu"));
		// Hide_menu with 0.1 s of waiting hides both objects; after showing again, 0.5 s of
		// waiting keeps them shown, so only Hide_menu hides them.
		game.Run("tap menu.Hide_menu", "wait 0.1");
		Assert.Equal("False False", game.Show("menu.go_menu") + " " + game.Show("menu.go_hidemenu"));
		game.Run("tap menu.Show_menu", "wait 0.5");
		Assert.Equal("True True", game.Show("menu.go_menu") + " " + game.Show("menu.go_hidemenu"));
		game.Clean();
	}

	[Fact]
	public void MusicPlaysRandomTracksAndTheTrainingMusicAndSoundsPlayAtTheSfxVolume()
	{
		var game = NewGameTests.Saved();
		// The background music is a random track whose name starts with Music/track, played at the
		// music volume 0.05.
		Assert.StartsWith("Music/track", Last("music.audio").clip.name);
		Assert.Equal(0.05f, Last("music.audio").volume, 5);
		// Enabling the counter switches to the training music at 0.1, the sound volume, and 1.5 s
		// later a random track plays again.
		game.Run("tap counter.gameObject.SetActive true");
		Assert.Equal(("music.edzes_zene", 0.1f), (Last("music.audio").clip.name, Last("music.audio").volume));
		game.Run("wait 1.5");
		Assert.StartsWith("Music/track", Last("music.audio").clip.name);
		// Opening options plays popup_open at the sound volume; EdzesGo plays at 0.15, one and a
		// half times it.
		game.Run("tap options.gameObject.SetActive true", "tap music_sound.EdzesGo");
		Assert.Contains(("music_sound.popup_open", 0.1f), Audio("music_sound.audio").played.Select(p => (p.clip.name, p.volume)));
		Assert.Equal(("music_sound.edzes_go", 0.15f), (Last("music_sound.audio").clip.name, Last("music_sound.audio").volume));
		game.Clean();
	}

	[Fact]
	public void VoiceLineLowersTheMusicUntilItEnds()
	{
		var game = NewGameTests.Saved();
		// A voice line plays at the sound volume and lowers the music to a third, 0.05 / 3.
		game.Run("tap music_sound.playDuma 1");
		Assert.Equal(("music_sound.female_nem", 0.1f), (Last("music_sound.audio").clip.name, Last("music_sound.audio").volume));
		Assert.Equal(0.05f / 3, Audio("music.audio").volume, 5);
		game.Run("wait 0.5");
		Assert.Equal(0.05f / 3, Audio("music.audio").volume, 5);
		// The music is still lowered at 0.5 s and back to 0.05 by 1.5 s.
		game.Run("wait 1");
		Assert.Equal(0.05f, Audio("music.audio").volume, 5);
		game.Clean();
	}
}
