/*
 * Dresses and shapes a character model from the player's stored appearance and body values.
 * showNoHuman sets an animator integer, rebuilds the accessory arrays in StartDatas, writes face
 * and body blend shape weights, colors the body materials, then runs one Load method per accessory
 * category. Each Load method deactivates every item in its category, activates the one picked by a
 * 1-based player number minus one, and colors its materials. At the end go_player_tohide is
 * hidden. The renderer field is static, so it is shared by all instances and points at the
 * renderer of whichever instance last ran StartDatas.
 */
using UnityEngine;

public class player_nohuman : MonoBehaviour {
	public playerObject PlayerObject;
	public edzes EdzesObject;
	
	/// <summary>
	/// Static, so shared across all instances; StartDatas reassigns it on every showNoHuman call.
	/// </summary>
	static SkinnedMeshRenderer skinnedMeshRenderer;
	
	public GameObject hair1;
	public GameObject hair2;
	public GameObject hair3;
	public GameObject hair4;
	public GameObject hair5;
	public GameObject hair6;
	public GameObject hair7;
	public GameObject hair8;
	public GameObject hair9;
	
	
	public GameObject facialHair1;
	public GameObject facialHair2;
	public GameObject facialHair3;
	public GameObject facialHair4;
	public GameObject facialHair5;
	public GameObject facialHair6;
	
	public GameObject hat1;
	public GameObject hat2;
	public GameObject hat3;
	public GameObject hat4;
	public GameObject hat5;
	
	public GameObject pant1;
	public GameObject pant2;
	public GameObject pant3;
	public GameObject pant4;
	
	public GameObject shoe1Left;
	public GameObject shoe1Right;
	public GameObject shoe2Left;
	public GameObject shoe2Right;
	public GameObject shoe3Left;
	public GameObject shoe3Right;
	public GameObject shoe4Left;
	public GameObject shoe4Right;
	public GameObject shoe5Left;
	public GameObject shoe5Right;
	
	public GameObject sunglass1;
	public GameObject sunglass2;
	public GameObject sunglass3;
	public GameObject sunglass4;
	public GameObject sunglass5;
	
	/// <summary>
	/// These arrays are null until StartDatas fills them from the inspector fields, so every Load
	/// method depends on StartDatas having run first.
	/// </summary>
	GameObject[] hairs;
	GameObject[] facialHairs;
	GameObject[] hats;
	GameObject[] pants;
	
	/// <summary>
	/// Each inner array is a [left, right] pair; the outer index is shoeNum minus one.
	/// </summary>
	GameObject[][] shoes;
	GameObject[] shoe1;
	GameObject[] shoe2;
	GameObject[] shoe3;
	GameObject[] shoe4;
	GameObject[] shoe5;
	
	GameObject[] sunglasses;
	
	/// <summary>
	/// Runs on every showNoHuman call; the renderer must be fetched before Load_NoHuman, which
	/// writes a blend shape.
	/// </summary>
	private void StartDatas () {
		skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
		
		hairs = new[] { hair1, hair2, hair3, hair4, hair5, hair6, hair7, hair8, hair9 };
		facialHairs = new[] { facialHair1, facialHair2, facialHair3, facialHair4, facialHair5, facialHair6 };
		hats = new[] { hat1, hat2, hat3, hat4, hat5 };
		pants = new[] { pant1, pant2, pant3, pant4 };
		
		shoe1 = new[] { shoe1Left, shoe1Right };
		shoe2 = new[] { shoe2Left, shoe2Right };
		shoe3 = new[] { shoe3Left, shoe3Right };
		shoe4 = new[] { shoe4Left, shoe4Right };
		shoe5 = new[] { shoe5Left, shoe5Right };
		
		shoes = new[] { shoe1, shoe2, shoe3, shoe4, shoe5 };
		
		sunglasses = new[] { sunglass1, sunglass2, sunglass3, sunglass4, sunglass5 };
		
		Load_NoHuman ();
	}

	/// <summary>
	/// edzesNum goes into the "AnimEdzesNum" parameter of EdzesObject's Anim_NO_HUMAN animator.
	/// StartDatas must run before the blend shapes below, because it fetches the renderer they use.
	/// </summary>
	public void showNoHuman (int edzesNum) {

		EdzesObject.Anim_NO_HUMAN.SetInteger ("AnimEdzesNum", edzesNum);

		Debug.Log ("nohuman.showNohuman");
		StartDatas ();

		// Face shapes 0 to 3 take the player's values as they are.
		skinnedMeshRenderer.SetBlendShapeWeight (0, blendshapeValue (PlayerObject.Player.eye));
		skinnedMeshRenderer.SetBlendShapeWeight (1, blendshapeValue (PlayerObject.Player.nose));
		skinnedMeshRenderer.SetBlendShapeWeight (2, blendshapeValue (PlayerObject.Player.mouth));
		skinnedMeshRenderer.SetBlendShapeWeight (3, blendshapeValue (PlayerObject.Player.chin));
		
		// Body shapes 4 to 20 are driven by 100 minus the stat, so a stat of 100 gives weight 0
		// and a stat of 30 gives weight 70: the higher the stat, the less of the shape.
		skinnedMeshRenderer.SetBlendShapeWeight (4, blendshapeValue (100 - PlayerObject.Player.abs));
		skinnedMeshRenderer.SetBlendShapeWeight (5, blendshapeValue (100 - PlayerObject.Player.neck));
		skinnedMeshRenderer.SetBlendShapeWeight (6, blendshapeValue (100 - PlayerObject.Player.back));
		skinnedMeshRenderer.SetBlendShapeWeight (7, blendshapeValue (100 - PlayerObject.Player.hip));
		skinnedMeshRenderer.SetBlendShapeWeight (8, blendshapeValue (100 - PlayerObject.Player.left_shoulder));
		skinnedMeshRenderer.SetBlendShapeWeight (9, blendshapeValue (100 - PlayerObject.Player.left_biceps));
		skinnedMeshRenderer.SetBlendShapeWeight (10, blendshapeValue (100 - PlayerObject.Player.left_triceps));
		skinnedMeshRenderer.SetBlendShapeWeight (11, blendshapeValue (100 - PlayerObject.Player.left_forearm));
		skinnedMeshRenderer.SetBlendShapeWeight (12, blendshapeValue (100 - PlayerObject.Player.left_calf));
		skinnedMeshRenderer.SetBlendShapeWeight (13, blendshapeValue (100 - PlayerObject.Player.left_thigh));
		skinnedMeshRenderer.SetBlendShapeWeight (14, blendshapeValue (100 - PlayerObject.Player.chest));
		skinnedMeshRenderer.SetBlendShapeWeight (15, blendshapeValue (100 - PlayerObject.Player.right_shoulder));
		skinnedMeshRenderer.SetBlendShapeWeight (16, blendshapeValue (100 - PlayerObject.Player.right_biceps));
		skinnedMeshRenderer.SetBlendShapeWeight (17, blendshapeValue (100 - PlayerObject.Player.right_triceps));
		skinnedMeshRenderer.SetBlendShapeWeight (17, blendshapeValue (100 - PlayerObject.Player.right_triceps));
		skinnedMeshRenderer.SetBlendShapeWeight (18, blendshapeValue (100 - PlayerObject.Player.right_forearm));
		skinnedMeshRenderer.SetBlendShapeWeight (19, blendshapeValue (100 - PlayerObject.Player.right_calf));
		skinnedMeshRenderer.SetBlendShapeWeight (20, blendshapeValue (100 - PlayerObject.Player.right_thigh));
		
		// skinColorNum is 1-based, so 1 picks skinColors[0]; the hair and kieg color numbers index
		// their arrays directly. Material slots 0, 4 and 5 get the skin color, slot 1 the hair
		// color and slot 3 a kieg color; slot 2 is left as it is.
		GetComponent<Renderer>().materials[0].color = PlayerObject.Player.skinColors [PlayerObject.Player.skinColorNum - 1];
		
		//szemold
		GetComponent<Renderer>().materials[1].color = PlayerObject.Player.hairColors [PlayerObject.Player.hairColorNum];
		
		//smink
		GetComponent<Renderer>().materials[3].color = PlayerObject.Player.kiegColors [PlayerObject.Player.pantsColorNumSecondary];
		GetComponent<Renderer>().materials[4].color = PlayerObject.Player.skinColors [PlayerObject.Player.skinColorNum - 1];
		
		GetComponent<Renderer>().materials[5].color = PlayerObject.Player.skinColors [PlayerObject.Player.skinColorNum - 1];
		
		// Every number here is 1-based, so a value of 0 becomes index -1 and the array access in
		// the Load method throws IndexOutOfRangeException.
		LoadHair (PlayerObject.Player.hairNum - 1);
		LoadFacialHair (PlayerObject.Player.facialHairNum - 1);
		LoadHat (PlayerObject.Player.hatNum - 1);
		LoadShoe (PlayerObject.Player.shoeNum - 1);
		LoadPants (PlayerObject.Player.pantsNum - 1);
		LoadSunglass (PlayerObject.Player.sunglassNum - 1);

		// Hidden only after the model is fully set up; an exception in any Load call leaves it
		// visible.
		PlayerObject.go_player_tohide.SetActive (false);
	}

	/// <summary>
	/// Sets only blend shape 0, which showNoHuman writes again right after StartDatas returns.
	/// </summary>
	void Load_NoHuman () {

		skinnedMeshRenderer.SetBlendShapeWeight (0, blendshapeValue (PlayerObject.Player.eye));

	}

	/// <summary>
	/// Returns its input unchanged; every blend shape weight passes through it.
	/// </summary>
	float blendshapeValue (float value) {
		float modifier = value;
		
		return modifier;
	}
	
	/// <summary>
	/// Hides every hair first. With hatNum 1 the chosen hair is shown; otherwise hairs[1] is shown
	/// only when activeHair is 1 to 4, and no hair is shown for any other index. For example,
	/// hairNum 4 with hatNum 2 gives activeHair 3 and shows hairs[1].
	/// </summary>
	void LoadHair (int activeHair) {
		foreach (var _hair in hairs) {
			_hair.SetActive (false);
		}
		
		if (PlayerObject.Player.hatNum == 1)
			hairs [activeHair].SetActive (true);
		else if (activeHair == 1 || activeHair == 2 || activeHair == 3 || activeHair == 4)
			hairs [1].SetActive (true);
		
		// The chosen hair is colored even when it stays hidden, and hairs[1] is colored too
		// whenever hatNum is at least 1.
		hairs [activeHair].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.hairColors [PlayerObject.Player.hairColorNum];
		if (PlayerObject.Player.hatNum >= 1) {
			hairs [1].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.hairColors [PlayerObject.Player.hairColorNum];
		}
	}
	
	void LoadFacialHair (int actriveFacialHair) {
		foreach (var _facialHairs in facialHairs)
			_facialHairs.SetActive (false);
		
		facialHairs [actriveFacialHair].SetActive (true);
		
		// Uses facialHairColorNum, which is separate from the hair color number but indexes the
		// same hairColors array.
		facialHairs [actriveFacialHair].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.hairColors [PlayerObject.Player.facialHairColorNum];
	}
	
	void LoadHat (int actriveHat) {
		foreach (var _hat in hats)
			_hat.SetActive (false);
		
		hats [actriveHat].SetActive (true);
		
		// Material 1 takes the primary color and material 0 the secondary one; the shoe, pants and
		// sunglass methods follow the same slot order.
		hats [actriveHat].GetComponent<Renderer>().materials[1].color = PlayerObject.Player.kiegColors [PlayerObject.Player.hatColorNumPrimary];
		hats [actriveHat].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.kiegColors [PlayerObject.Player.hatColorNumSecondary];
	}
	
	void LoadShoe (int actriveShoe) {
		foreach (var _shoe in shoes) {
			_shoe [0].SetActive (false);
			_shoe [1].SetActive (false);
		}
		
		shoes [actriveShoe] [0].SetActive (true);
		shoes [actriveShoe] [1].SetActive (true);
		
		// The left and right shoe get the same two colors.
		shoes [actriveShoe] [0].GetComponent<Renderer>().materials[1].color = PlayerObject.Player.kiegColors [PlayerObject.Player.shoeColorNumPrimary];
		shoes [actriveShoe] [1].GetComponent<Renderer>().materials[1].color = PlayerObject.Player.kiegColors [PlayerObject.Player.shoeColorNumPrimary];
		shoes [actriveShoe] [0].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.kiegColors [PlayerObject.Player.shoeColorNumSecondary];
		shoes [actriveShoe] [1].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.kiegColors [PlayerObject.Player.shoeColorNumSecondary];
	}
	
	void LoadPants (int actrivePant) {
		foreach (var _pant in pants)
			_pant.SetActive (false);
		
		pants [actrivePant].SetActive (true);
		
		// Writes the body's material 3 with the pants secondary color, the same value showNoHuman
		// already put there.
		GetComponent<Renderer>().materials[3].color = PlayerObject.Player.kiegColors [PlayerObject.Player.pantsColorNumSecondary];
		pants [actrivePant].GetComponent<Renderer>().materials[1].color = PlayerObject.Player.kiegColors [PlayerObject.Player.pantsColorNumPrimary];
		pants [actrivePant].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.kiegColors [PlayerObject.Player.pantsColorNumSecondary];
	}
	
	void LoadSunglass (int activeSunglass) {
		foreach (var _sunglass in sunglasses)
			_sunglass.SetActive (false);
		
		sunglasses [activeSunglass].SetActive (true);
		
		sunglasses [activeSunglass].GetComponent<Renderer>().materials[1].color = PlayerObject.Player.kiegColors [PlayerObject.Player.sunglassColorNumPrimary];
		sunglasses [activeSunglass].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.kiegColors [PlayerObject.Player.sunglassColorNumSecondary];
	}
}
