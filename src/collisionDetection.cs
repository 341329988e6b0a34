/*
 * Toggles interaction prompts as the player walks through trigger zones. Unity calls
 * OnTriggerEnter and OnTriggerExit with the other collider, and each handler compares that
 * collider's GameObject name against a fixed set of exact, case-sensitive strings, stopping at the
 * first match. On entering, some zones first play a voice line through GameLogic.SFX; ShowHide
 * then hides the zone's "coin" child and shows its button. Leaving reverses both without sound.
 * Every toggle goes through ShowHide, which does nothing while LevelSelector reports its selector
 * as active, and ShowCoins puts three zones back into the left-zone state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class collisionDetection : MonoBehaviour {
	/// <summary>
	/// Only its SFX member is used here, for the voice lines played when the player enters certain
	/// zones.
	/// </summary>
	public gameLogic GameLogic;
	/// <summary>
	/// Read on every ShowHide call; while its levelSelectorActive flag is true, no coin or button
	/// is toggled.
	/// </summary>
	public levelSelector LevelSelector;
	//OSSZES COLLISION,GO,BTN
	public GameObject go_GYM;
	public GameObject btn_GYM;
	public GameObject go_EAT;
	public GameObject btn_EAT;
	public GameObject go_HOTDOG;
	public GameObject btn_HOTDOG;
	public GameObject go_JUICE;
	public GameObject btn_JUICE;
	public GameObject go_ICECREAM;
	public GameObject btn_ICECREAM;
	public GameObject go_BARBER;
	public GameObject btn_BARBER;
	public GameObject go_HAIR;
	public GameObject btn_HAIR;
	public GameObject go_NUTRITION;
	public GameObject btn_NUTRITION;
	public GameObject go_STEROID;
	public GameObject btn_STEROID;
	public GameObject go_FORTUNE_WHEEL;
	public GameObject btn_FORTUNE_WHEEL;
	public GameObject go_ATM;
	public GameObject btn_ATM;
	public GameObject go_HATS;
	public GameObject btn_HATS;
	public GameObject go_PANTS;
	public GameObject btn_PANTS;
	public GameObject go_SHOES;
	public GameObject btn_SHOES;
	public GameObject go_SUNGLASSES;
	public GameObject btn_SUNGLASSES;
	public GameObject go_BICEPS;
	public GameObject btn_BICEPS;
	public GameObject go_HUZO;
	public GameObject btn_HUZO;
	public GameObject go_FEKVOTAMASZ;
	public GameObject btn_FEKVOTAMASZ;
	public GameObject go_ABS;
	public GameObject btn_ABS;
	public GameObject go_CHEST;
	public GameObject btn_CHEST;
	public GameObject go_VALL;
	public GameObject btn_VALL;
	/// <summary>
	/// go_TRICPES pairs with btn_TRICEPS and is reached through the trigger name "TRICEPS".
	/// </summary>
	public GameObject go_TRICPES;
	public GameObject btn_TRICEPS;
	public GameObject go_COMB;
	public GameObject btn_COMB;
	public GameObject go_CALF;
	public GameObject btn_CALF;
	public GameObject go_RUNNING;
	public GameObject btn_RUNNING;
	public GameObject go_TALK_FEMALE_GUGGOL;
	public GameObject btn_TALK_FEMALE_GUGGOL;
	public GameObject go_TALK_FEMALE_UL;
	public GameObject btn_TALK_FEMALE_UL;
	public GameObject btn_TALK_FEMALE_BOX;
	public GameObject go_TALK_FEMALE_BOX;
	public GameObject btn_TALK_FEMALE_DANCE;
	public GameObject go_TALK_FEMALE_DANCE;
	public GameObject btn_TALK_FEMALE_KITTI;
	public GameObject go_TALK_FEMALE_KITTI;
	public GameObject btn_TALK_FEMALE_SZKANDER;
	public GameObject go_TALK_FEMALE_SZKANDER;
	public GameObject btn_TALK_FEMALE_PIG;
	public GameObject go_TALK_FEMALE_PIG;
	public GameObject btn_TALK_FEMALE_BARATNO;
	public GameObject go_TALK_FEMALE_BARATNO;
	public GameObject btn_TALK_FEMALE_MEDENCE;
	public GameObject go_TALK_FEMALE_MEDENCE;
	public GameObject btn_ACHIEVEMENTS;
	public GameObject go_ACHIEVEMENTS;
	public GameObject btn_DOG;
	public GameObject go_DOG;
	public GameObject btn_OPTIONS;
	public GameObject go_OPTIONS;

	public static bool isCollide=false;

	/// <summary>
	/// The other collider's name picks the zone, so zone objects in the scene must be named exactly
	/// as these literals; a collider whose name is not listed is ignored. The voice line is played
	/// before ShowHide and outside its level-selector check, so it still sounds while the selector
	/// is open even though nothing is toggled.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if(col.gameObject.name=="GYM"){
			// The number given to dumaMale or dumaFemale is passed to the SFX object as is, and
			// several zones share one. For example, TALK_FEMALE_BARATNO and TALK_FEMALE_MEDENCE
			// both pass 4 to dumaFemale, and TALK_FEMALE_GUGGOL and TALK_FEMALE_DANCE both pass 3.
			GameLogic.SFX.dumaMale(2);
			ShowHide (go_GYM, btn_GYM, false);
		}else if(col.gameObject.name=="BICEPS"){
			ShowHide (go_BICEPS, btn_BICEPS, false);
		}else if(col.gameObject.name=="HUZO"){
			ShowHide (go_HUZO, btn_HUZO, false);
		}else if(col.gameObject.name=="EAT"){
			ShowHide (go_EAT, btn_EAT, false);
		}else if(col.gameObject.name=="FEKVOTAMASZ"){
			ShowHide (go_FEKVOTAMASZ, btn_FEKVOTAMASZ, false);
		}else if(col.gameObject.name=="BARBER"){
			GameLogic.SFX.dumaMale(7);
			ShowHide (go_BARBER, btn_BARBER, false);
		}else if(col.gameObject.name=="HAIR"){
			GameLogic.SFX.dumaFemale(2);
			ShowHide (go_HAIR, btn_HAIR, false);
		}else if(col.gameObject.name=="HOTDOG"){
			ShowHide (go_HOTDOG, btn_HOTDOG, false);
		}else if(col.gameObject.name=="JUICE"){
			ShowHide (go_JUICE, btn_JUICE, false);
		}else if(col.gameObject.name=="ICECREAM"){
			ShowHide (go_ICECREAM, btn_ICECREAM, false);
		}else if(col.gameObject.name=="NUTRITION"){
			GameLogic.SFX.dumaMale(3);
			ShowHide (go_NUTRITION, btn_NUTRITION, false);
		}else if(col.gameObject.name=="STEROID"){
			GameLogic.SFX.dumaMale(1);
			ShowHide (go_STEROID, btn_STEROID, false);
		}else if(col.gameObject.name=="FORTUNE_WHEEL"){
			ShowHide (go_FORTUNE_WHEEL, btn_FORTUNE_WHEEL, false);
		}else if(col.gameObject.name=="ATM"){
			ShowHide (go_ATM, btn_ATM, false);
		}else if(col.gameObject.name=="HATS"){
			GameLogic.SFX.dumaMale(5);
			ShowHide (go_HATS, btn_HATS, false);
		}else if(col.gameObject.name=="PANTS"){
			GameLogic.SFX.dumaFemale(0);
			ShowHide (go_PANTS, btn_PANTS, false);
		}else if(col.gameObject.name=="SHOES"){
			GameLogic.SFX.dumaMale(9);
			ShowHide (go_SHOES, btn_SHOES, false);
		}else if(col.gameObject.name=="SUNGLASSES"){
			GameLogic.SFX.dumaMale(4);
			ShowHide (go_SUNGLASSES, btn_SUNGLASSES, false);
		}else if(col.gameObject.name=="ABS"){
			ShowHide (go_ABS, btn_ABS, false);
		}else if(col.gameObject.name=="CHEST"){
			ShowHide (go_CHEST, btn_CHEST, false);
		}else if(col.gameObject.name=="VALL"){
			ShowHide (go_VALL, btn_VALL, false);
		}else if(col.gameObject.name=="TRICEPS"){
			ShowHide (go_TRICPES, btn_TRICEPS, false);
		}else if(col.gameObject.name=="COMB"){
			ShowHide (go_COMB, btn_COMB, false);
		}else if(col.gameObject.name=="CALF"){
			ShowHide (go_CALF, btn_CALF, false);
		}else if(col.gameObject.name=="RUNNING"){
			ShowHide (go_RUNNING, btn_RUNNING, false);
		}else if(col.gameObject.name=="TALK_FEMALE_GUGGOL"){
			GameLogic.SFX.dumaFemale(3);
			ShowHide (go_TALK_FEMALE_GUGGOL, btn_TALK_FEMALE_GUGGOL, false);
		}else if(col.gameObject.name=="TALK_FEMALE_UL"){
			GameLogic.SFX.dumaFemale(1);
			ShowHide (go_TALK_FEMALE_UL, btn_TALK_FEMALE_UL, false);
		}else if(col.gameObject.name=="TALK_FEMALE_BOX"){
			GameLogic.SFX.dumaFemale(6);
			ShowHide (go_TALK_FEMALE_BOX, btn_TALK_FEMALE_BOX, false);
		}else if(col.gameObject.name=="TALK_FEMALE_DANCE"){
			GameLogic.SFX.dumaFemale(3);
			ShowHide (go_TALK_FEMALE_DANCE, btn_TALK_FEMALE_DANCE, false);
		}else if(col.gameObject.name=="TALK_FEMALE_KITTI"){
			GameLogic.SFX.dumaFemale(7);
			ShowHide (go_TALK_FEMALE_KITTI, btn_TALK_FEMALE_KITTI, false);
		}else if(col.gameObject.name=="TALK_FEMALE_SZKANDER"){
			GameLogic.SFX.dumaMale(6);
			ShowHide (go_TALK_FEMALE_SZKANDER, btn_TALK_FEMALE_SZKANDER, false);
		}else if(col.gameObject.name=="TALK_FEMALE_PIG"){
			GameLogic.SFX.dumaMale(8);
			ShowHide (go_TALK_FEMALE_PIG, btn_TALK_FEMALE_PIG, false);
		}else if(col.gameObject.name=="TALK_FEMALE_BARATNO"){
			GameLogic.SFX.dumaFemale(4);
			ShowHide (go_TALK_FEMALE_BARATNO, btn_TALK_FEMALE_BARATNO, false);
		}else if(col.gameObject.name=="TALK_FEMALE_MEDENCE"){
			GameLogic.SFX.dumaFemale(4);
			ShowHide (go_TALK_FEMALE_MEDENCE, btn_TALK_FEMALE_MEDENCE, false);
		}else if(col.gameObject.name=="ACHIEVEMENTS"){
			ShowHide (go_ACHIEVEMENTS, btn_ACHIEVEMENTS, false);
		}else if(col.gameObject.name=="DOG"){
			ShowHide (go_DOG, btn_DOG, false);
		}else if(col.gameObject.name=="OPTIONS"){
			ShowHide (go_OPTIONS, btn_OPTIONS, false);
		}

	}

	/// <summary>
	/// Mirrors OnTriggerEnter with the same names and pairs but passes true and plays no sound, so
	/// leaving GYM hides btn_GYM and shows the coin again. Because ShowHide skips everything while
	/// the selector is active, leaving a zone during that time keeps its button shown until the
	/// zone is entered and left again.
	/// </summary>
	void OnTriggerExit(Collider col){
		if(col.gameObject.name=="GYM"){
			ShowHide (go_GYM, btn_GYM, true);
		}else if(col.gameObject.name=="BICEPS"){
			ShowHide (go_BICEPS, btn_BICEPS, true);
		}else if(col.gameObject.name=="HUZO"){
			ShowHide (go_HUZO, btn_HUZO, true);
		}else if(col.gameObject.name=="EAT"){
			ShowHide (go_EAT, btn_EAT, true);
		}else if(col.gameObject.name=="FEKVOTAMASZ"){
			ShowHide (go_FEKVOTAMASZ, btn_FEKVOTAMASZ, true);
		}else if(col.gameObject.name=="BARBER"){
			ShowHide (go_BARBER, btn_BARBER, true);
		}else if(col.gameObject.name=="HAIR"){
			ShowHide (go_HAIR, btn_HAIR, true);
		}else if(col.gameObject.name=="HOTDOG"){
			ShowHide (go_HOTDOG, btn_HOTDOG, true);
		}else if(col.gameObject.name=="JUICE"){
			ShowHide (go_JUICE, btn_JUICE, true);
		}else if(col.gameObject.name=="ICECREAM"){
			ShowHide (go_ICECREAM, btn_ICECREAM, true);
		}else if(col.gameObject.name=="NUTRITION"){
			ShowHide (go_NUTRITION, btn_NUTRITION, true);
		}else if(col.gameObject.name=="STEROID"){
			ShowHide (go_STEROID, btn_STEROID, true);
		}else if(col.gameObject.name=="FORTUNE_WHEEL"){
			ShowHide (go_FORTUNE_WHEEL, btn_FORTUNE_WHEEL, true);
		}else if(col.gameObject.name=="ATM"){
			ShowHide (go_ATM, btn_ATM, true);
		}else if(col.gameObject.name=="HATS"){
			ShowHide (go_HATS, btn_HATS, true);
		}else if(col.gameObject.name=="PANTS"){
			ShowHide (go_PANTS, btn_PANTS, true);
		}else if(col.gameObject.name=="SHOES"){
			ShowHide (go_SHOES, btn_SHOES, true);
		}else if(col.gameObject.name=="SUNGLASSES"){
			ShowHide (go_SUNGLASSES, btn_SUNGLASSES, true);
		}else if(col.gameObject.name=="ABS"){
			ShowHide (go_ABS, btn_ABS, true);
		}else if(col.gameObject.name=="CHEST"){
			ShowHide (go_CHEST, btn_CHEST, true);
		}else if(col.gameObject.name=="VALL"){
			ShowHide (go_VALL, btn_VALL, true);
		}else if(col.gameObject.name=="TRICEPS"){
			ShowHide (go_TRICPES, btn_TRICEPS, true);
		}else if(col.gameObject.name=="COMB"){
			ShowHide (go_COMB, btn_COMB, true);
		}else if(col.gameObject.name=="CALF"){
			ShowHide (go_CALF, btn_CALF, true);
		}else if(col.gameObject.name=="RUNNING"){
			ShowHide (go_RUNNING, btn_RUNNING, true);
		}else if(col.gameObject.name=="TALK_FEMALE_GUGGOL"){
			ShowHide (go_TALK_FEMALE_GUGGOL, btn_TALK_FEMALE_GUGGOL, true);
		}else if(col.gameObject.name=="TALK_FEMALE_UL"){
			ShowHide (go_TALK_FEMALE_UL, btn_TALK_FEMALE_UL, true);
		}else if(col.gameObject.name=="TALK_FEMALE_BOX"){
			ShowHide (go_TALK_FEMALE_BOX, btn_TALK_FEMALE_BOX, true);
		}else if(col.gameObject.name=="TALK_FEMALE_DANCE"){
			ShowHide (go_TALK_FEMALE_DANCE, btn_TALK_FEMALE_DANCE, true);
		}else if(col.gameObject.name=="TALK_FEMALE_KITTI"){
			ShowHide (go_TALK_FEMALE_KITTI, btn_TALK_FEMALE_KITTI, true);
		}else if(col.gameObject.name=="TALK_FEMALE_SZKANDER"){
			ShowHide (go_TALK_FEMALE_SZKANDER, btn_TALK_FEMALE_SZKANDER, true);
		}else if(col.gameObject.name=="TALK_FEMALE_PIG"){
			ShowHide (go_TALK_FEMALE_PIG, btn_TALK_FEMALE_PIG, true);
		}else if(col.gameObject.name=="TALK_FEMALE_BARATNO"){
			ShowHide (go_TALK_FEMALE_BARATNO, btn_TALK_FEMALE_BARATNO, true);
		}else if(col.gameObject.name=="TALK_FEMALE_MEDENCE"){
			ShowHide (go_TALK_FEMALE_MEDENCE, btn_TALK_FEMALE_MEDENCE, true);
		}else if(col.gameObject.name=="ACHIEVEMENTS"){
			ShowHide (go_ACHIEVEMENTS, btn_ACHIEVEMENTS, true);
		}else if(col.gameObject.name=="DOG"){
			ShowHide (go_DOG, btn_DOG, true);
		}else if(col.gameObject.name=="OPTIONS"){
			ShowHide (go_OPTIONS, btn_OPTIONS, true);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// active means the player is outside the zone. True shows the coin and hides the button; false
	/// hides the coin and shows the button, so the two end up opposite whenever the coin exists.
	/// Transform.Find with a plain name searches only direct children, so a "coin" nested deeper is
	/// not toggled.
	/// </summary>
	public void ShowHide(GameObject go,GameObject button,bool active){
		// This check covers calls from OnTriggerEnter, OnTriggerExit and ShowCoins alike, so all
		// of them are dropped while the selector is active.
		if(LevelSelector.levelSelectorActive==false){

		Transform coinObject = go.transform.Find ("coin");
		// A zone without a "coin" child is allowed; only its button is toggled.
		if (coinObject != null) {
			coinObject.gameObject.SetActive (active);
		}
	
		button.SetActive (!active);
		}
	}

	/// <summary>
	/// Puts BICEPS, HUZO and EAT into the outside state, with coins visible and buttons hidden,
	/// wherever the player currently stands. Since it goes through ShowHide, it has no effect while
	/// the level selector is active.
	/// </summary>
	public void ShowCoins(){
		ShowHide (go_BICEPS, btn_BICEPS, true);
		ShowHide (go_HUZO, btn_HUZO, true);
		ShowHide (go_EAT, btn_EAT, true);
	}
 


}
