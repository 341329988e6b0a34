/*
 * One AudioSource plays every effect with PlayOneShot, scaled by the player's sfx setting, through
 * named methods used by popups and training code. Some methods pick randomly from small clip
 * groups built in Start, so Start must run before they are called. playDuma lowers music to a
 * third while a voice clip plays. Update then restores the saved music volume once the source goes
 * silent.
 */
using UnityEngine;

public class music_sound : MonoBehaviour {

	public playerObject PlayerObject;
	
	public AudioClip player_kerdes;
	public AudioClip female_nem;
	
	public AudioClip popup_open;
	public AudioClip popup_close;
	public AudioClip popup_warning;
	public AudioClip popup_buy;
	public AudioClip popup_eat;
	public AudioClip popup_cant;
	public AudioClip popup_forgat;
	public AudioClip popup_next_prev;
	public AudioClip popup_use;
	public AudioClip popup_click;
	public AudioClip popup_money;
	public AudioClip popup_level_up;
	public AudioClip popup_tic_tac;
	public AudioClip popup_clock;
	
	public AudioClip edzes_ready;
	public AudioClip edzes_set;
	public AudioClip edzes_go;
	public AudioClip edzes_you_good;
	
	public AudioClip edzes_boom1;
	public AudioClip edzes_boom2;
	public AudioClip edzes_boom3;
	
	public AudioClip edzes_wrong;
	public AudioClip edzes_csillag;
	
	public AudioClip edzes_felugro1;
	public AudioClip edzes_felugro2;
	public AudioClip edzes_felugro3;
	
	public AudioClip edzes_nagy_felugro1;
	public AudioClip edzes_nagy_felugro2;
	public AudioClip edzes_failed;
	public AudioClip edzes_completed;

	public AudioClip edzes_nyog1;
	public AudioClip edzes_nyog2;
	public AudioClip edzes_nyog3;
	public AudioClip edzes_nyog4;

	public AudioClip edzes_puff;



	public AudioClip duma_female_0;
	public AudioClip duma_female_1;
	public AudioClip duma_female_2;
	public AudioClip duma_female_3;
	public AudioClip duma_female_4;
	public AudioClip duma_female_5;
	public AudioClip duma_female_6;
	public AudioClip duma_female_7;

	public AudioClip duma_male_0;
	public AudioClip duma_male_1;
	public AudioClip duma_male_2;
	public AudioClip duma_male_3;
	public AudioClip duma_male_4;
	public AudioClip duma_male_5;
	public AudioClip duma_male_6;
	public AudioClip duma_male_7;
	public AudioClip duma_male_8;
	public AudioClip duma_male_9;






	/// <summary>
	/// Built in Start in the order the clips are listed, so a caller's index selects the clip at
	/// that position.
	/// </summary>
	private AudioClip[] audioClips;
	private AudioClip[] felugrok;
	private AudioClip[] felugrok_nagy;
	private AudioClip[] nyogesek;

	private AudioClip[] female_sounds;
	private AudioClip[] male_sounds;



	private AudioSource audio;
	
	/// <summary>
	/// Set by playDuma and cleared by Update once the source stops. While it is true, music stays
	/// lowered.
	/// </summary>
	private bool startDuma;

    void Start()
    {
        audio = GetComponent<AudioSource>();
        
    	audioClips = new AudioClip[]{player_kerdes, female_nem};
    	felugrok = new AudioClip[]{edzes_felugro1,edzes_felugro2,edzes_felugro3};
    	felugrok_nagy = new AudioClip[]{edzes_nagy_felugro1,edzes_nagy_felugro2};
    	nyogesek = new AudioClip[]{edzes_nyog1,edzes_nyog2,edzes_nyog3,edzes_nyog4};


		female_sounds = new AudioClip[]{duma_female_0, duma_female_1, duma_female_2, duma_female_3, 
										duma_female_4, 
										duma_female_5, 
										duma_female_6, 
										duma_female_7};
		
		male_sounds = new AudioClip[]{duma_male_0, 
										duma_male_1, 
										duma_male_2, 
										duma_male_3, 
										duma_male_4, 
										duma_male_5, 
										duma_male_6, 
										duma_male_7, 
										duma_male_8, 
										duma_male_9};

    }

    void Update()
	{
		// Runs once per voice clip: the flag is cleared first, then music goes back to
		// PlayerObject.Player.music.
		if(! audio.isPlaying && startDuma == true) // duma eltunt
		{
			startDuma = false;
			PlayerObject.GameLogic.setMusicVolume(PlayerObject.Player.music); // visszakapcsolom a zenét
		}
	}
	
	public void playDuma(int value)
	{	
		// Divides the music setting by three, so 0.9 becomes 0.3 while the voice plays.
		PlayerObject.GameLogic.setMusicVolume(PlayerObject.Player.music / 3); // lekapcsolom a zenét hogy hallhato legyen
		
		
		// Index 0 plays player_kerdes and 1 plays female_nem. Any other value throws before
		// startDuma is set, leaving the music lowered.
		audio.PlayOneShot(audioClips[value],  PlayerObject.Player.sfx);
		startDuma = true;
		
		
	}
	
	public void PopupOpen()
	{
		audio.PlayOneShot(popup_open,PlayerObject.Player.sfx);
	}
	
	public void PopupClose()
	{
		audio.PlayOneShot(popup_close,PlayerObject.Player.sfx);
	}
	
	public void PopupWarning()
	{
		audio.PlayOneShot(popup_warning,PlayerObject.Player.sfx);
	}
	
	public void PopupEat()
	{
		audio.PlayOneShot(popup_eat,PlayerObject.Player.sfx);
	}

	public void PopupBuy()
	{
		audio.PlayOneShot(popup_buy,PlayerObject.Player.sfx);
	}
	
	public void PopupCant()
	{
		audio.PlayOneShot(popup_cant,PlayerObject.Player.sfx);
	}
	
	public void PopupForgat()
	{
		audio.PlayOneShot(popup_forgat,PlayerObject.Player.sfx);
	}
	
	public void PopupNext_Prev()
	{
		audio.PlayOneShot(popup_next_prev,PlayerObject.Player.sfx);
	}
	
	public void PopupUse()
	{
		audio.PlayOneShot(popup_use,PlayerObject.Player.sfx);
	}

	public void PopupClick()
	{
		audio.PlayOneShot(popup_click,PlayerObject.Player.sfx);
	}	
	
	public void PopupMoney()
	{
		audio.PlayOneShot(popup_money,PlayerObject.Player.sfx);
	}
	
	public void PopupLevelUp()
	{
		audio.PlayOneShot(popup_level_up,PlayerObject.Player.sfx);
	}
	
	public void PopupTicTac()
	{
		audio.PlayOneShot(popup_tic_tac,PlayerObject.Player.sfx);
	}
	
	public void PopupClock()
	{
		audio.PlayOneShot(popup_clock,PlayerObject.Player.sfx);
	}
	

	public void EdzesReady()
	{
		audio.PlayOneShot(edzes_ready,PlayerObject.Player.sfx);
	}
	
	public void EdzesSet()
	{
		audio.PlayOneShot(edzes_set,PlayerObject.Player.sfx);
	}
	
	/// <summary>
	/// Multipliers above 1 push the volume scale past the player's setting. For example, sfx 0.6
	/// gives 0.9 here and 1.2 in the boom methods.
	/// </summary>
	public void EdzesGo()
	{
		audio.PlayOneShot(edzes_go,PlayerObject.Player.sfx*1.5f);
	}
	
	public void EdzesYouGood()
	{
		audio.PlayOneShot(edzes_you_good,PlayerObject.Player.sfx);
	}
	
	public void EdzesBoom1()
	{
		audio.PlayOneShot(edzes_boom1,PlayerObject.Player.sfx*2f);
	}
	
	public void EdzesBoom2()
	{
		audio.PlayOneShot(edzes_boom2,PlayerObject.Player.sfx*2f);
	}
	
	public void EdzesBoom3()
	{
		audio.PlayOneShot(edzes_boom3,PlayerObject.Player.sfx*2f);
	}
	
	public void EdzesWrong()
	{
		audio.PlayOneShot(edzes_wrong,PlayerObject.Player.sfx);
	}
	
	public void EdzesFelugro()
	{
		// The integer Random.Range excludes the upper bound, so each clip in the group is equally
		// likely.
		int i = UnityEngine.Random.Range(0, felugrok.Length);
		audio.PlayOneShot(felugrok[i],PlayerObject.Player.sfx);
	}
	
	public void EdzesFelugroNagy()
	{
		int i = UnityEngine.Random.Range(0, felugrok_nagy.Length);
		audio.PlayOneShot(felugrok_nagy[i],PlayerObject.Player.sfx);
	}
	
	
	public void EdzesCsillag()
	{
		audio.PlayOneShot(edzes_csillag,PlayerObject.Player.sfx);
	}
	public void LevelCompleted()
	{
		audio.PlayOneShot(edzes_completed,PlayerObject.Player.sfx);
	}
	
	public void LevelFailed()
	{
		audio.PlayOneShot(edzes_failed,PlayerObject.Player.sfx);
	}

	public void EdzesNyoges()
	{
		int i = UnityEngine.Random.Range(0, nyogesek.Length);
		audio.PlayOneShot(nyogesek[i],PlayerObject.Player.sfx*2f);
	}

	/// <summary>
	/// Voice lines play at a fifth of the sfx level. Valid indexes are 0–7 for female and 0–9 for
	/// male; others throw.
	/// </summary>
	public void dumaFemale(int value)
	{
		audio.PlayOneShot(female_sounds[value],PlayerObject.Player.sfx*0.2f);
	}

	public void dumaMale(int value)
	{
		audio.PlayOneShot(male_sounds[value],PlayerObject.Player.sfx*0.2f);
	}

	public void EdzesPuff()
	{
		audio.PlayOneShot(edzes_puff,PlayerObject.Player.sfx*0.7f);
	}
	/// <summary>
	/// Reuses edzes_boom2 at 0.3 of the sfx level, instead of the 2× that EdzesBoom2 uses.
	/// </summary>
	public void EdzesBoom2Halk()
	{
		audio.PlayOneShot(edzes_boom2,PlayerObject.Player.sfx*0.3f);
	}


}
