/*
 * Options screen for graphics quality, music volume and sfx volume. Each time it is enabled, it
 * loads the saved settings into the player fields and UI, and it plays open and close popup
 * sounds. Quality presets and sliders take effect at once through QualitySettings, Beautify and
 * the game logic. OK writes the values back through the player's setters, and Close reloads the
 * saved values, reapplying the saved preset.
 */
using UnityEngine;
using UnityEngine.UI;


public class options : MonoBehaviour {
	
	public player Player;
	
	public Slider slider_music;
	public Slider slider_sfx;
	
	public Button btn_low;
	public Button btn_medium;
	public Button btn_high;

	// Use this for initialization
	void Start () {
		
		loadQuality();
		LoadMusic();
		LoadSfx();
	}
	
	void OnEnable()
    {
        Player.PlayerObject.GameLogic.SFX.PopupOpen();
        
        loadQuality();
		LoadMusic();
		LoadSfx();
    }
    
    void OnDisable()
    {
        Player.PlayerObject.GameLogic.SFX.PopupClose();
    }
	
	public void LoadMusic()
	{
		
		Player.music = Player.load_music();
		slider_music.value = Player.music;
	}
	
	public void LoadSfx()
	{
		Player.sfx = Player.load_sfx();
		slider_sfx.value = Player.sfx;
	}
	
	public void loadQuality()
	{
		
		Player.quality = Player.load_quality();
		
		Debug.Log("Quality: "  +  Player.quality);
		
		// A stored quality outside 1–3 applies no preset and leaves the buttons as they were.
		switch(Player.quality)
		{
			case 1:
				Low();
			break;
			case 2:
				Medium();
			break;
			case 3:
				High();
			break;
		
		}
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	public void sliderVolume()
	{
		Player.PlayerObject.GameLogic.setMusicVolume(slider_music.value);
	}
	
	public void sliderSfx()
	{
		Player.PlayerObject.GameLogic.setSfxVolume(slider_sfx.value);
	}
	
	/// <summary>
	/// Each preset plays a click and stores its level 1–3 in Player.quality. It then sets the Unity
	/// quality index and Beautify flags, and disables only its own button so the active choice
	/// cannot be picked again.
	/// </summary>
	public void Low()
	{
		Player.PlayerObject.GameLogic.SFX.PopupClick();
		
		Player.quality = 1;
		
		// Low, Medium and High map to Unity quality indexes 0, 2 and 5, which must exist in the
		// project's quality list.
		QualitySettings.SetQualityLevel(0); 
		BeautifyEffect.Beautify.instance.enabled = false;
		BeautifyEffect.Beautify.instance.bloom = false;
		
		btn_low.interactable = false;
		btn_medium.interactable = true;
		btn_high.interactable = true;
	}
	
	public void Medium()
	{
		Player.PlayerObject.GameLogic.SFX.PopupClick();
		
		Player.quality = 2;
		
		QualitySettings.SetQualityLevel(2); 
		BeautifyEffect.Beautify.instance.enabled = true;
        BeautifyEffect.Beautify.instance.bloom = false;
		
		btn_low.interactable = true;
		btn_medium.interactable = false;
		btn_high.interactable = true;
	}
	
	public void High()
	{
		Player.PlayerObject.GameLogic.SFX.PopupClick();
		
		Player.quality = 3;
		
		QualitySettings.SetQualityLevel(5); 

		BeautifyEffect.Beautify.instance.enabled = true;
		BeautifyEffect.Beautify.instance.bloom = true;
		
		btn_low.interactable = true;
		btn_medium.interactable = true;
		btn_high.interactable = false;
	}
	
	public void OK()
	{
		// Values are persisted only here. Moving sliders or pressing presets changes the running
		// game but not the saved settings.
		Player.set_quality(Player.quality);
		Player.set_music(slider_music.value);
		Player.set_sfx(slider_sfx.value);
		
		
	}
	
	public void Close()
	{
		loadQuality();
		LoadMusic();
		LoadSfx();
	}
	

}
