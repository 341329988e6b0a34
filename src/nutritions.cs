using UnityEngine;

public class nutritions : MonoBehaviour {

	public playerObject PlayerObject;
	
	public GameObject go_dialog_nutrition;
	public GameObject go_dialog_steroid;

	public GameObject go_want;
	public GameObject go_cant;

	public nutrition HUD_nutrition;
	
	public int moneyplus;
	public int nutrition;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void showNutrition(int nutri_steroid)
	{
		Debug.Log("SHOW NUTRI");
		
		PlayerObject.GameLogic.SFX.PopupOpen();
		
		this.gameObject.SetActive(true); // akkor kell mindig, mert lehet hogy a scriptet kikapcsoltam
	
		go_dialog_nutrition.SetActive(false);
		go_dialog_steroid.SetActive(false);
		
		if(nutri_steroid == 0) // nutrition
		{
			Debug.Log("SHOW NUTRI 0");
			
			go_dialog_nutrition.SetActive(true);
		}
		else
		{
			go_dialog_steroid.SetActive(true);
			
		}

	}

	
	void OnDisable()
	{
		PlayerObject.GameLogic.SFX.PopupClose();
	}
	
	public void show_Nutrition()
	{
		this.gameObject.SetActive(true); // akkor kell mindig, mert lehet hogy a scriptet kikapcsoltam
	
		go_dialog_nutrition.SetActive(false);
		go_dialog_steroid.SetActive(false);
		go_dialog_nutrition.SetActive(true);

	}
	
	public void buyNutrition()
	{
		
		Debug.Log("buyNutrition " + nutrition);

		switch(nutrition)
		{
			case 1:
				saveNutrition(1, 3); //eggy liszt
			break;
			case 2:
				saveNutrition(2, 3); //Almalé
			break;
			case 3:
				saveNutrition(3, 4); //Szuperrizs
			break;
			case 4:
				Debug.Log("saveNutrition 4");
				saveNutrition(4, 5); //Proteines csokoi
			break;
			case 5:
				saveNutrition(5, 1); //Addypalad
			break;
		}
		HUD_nutrition.showNutrition(PlayerObject.Player.nutrition_number, PlayerObject.Player.nutrition_value);
		
		
		PlayerObject.moneyplus = moneyplus; // elkeruljuk a 2x összadást
		
		go_want.SetActive(false); 
	}
	
	void saveNutrition(int nutrition, int value)
	{
		PlayerObject.Player.SaveNutrition(nutrition, value);
		
	}
	

}
