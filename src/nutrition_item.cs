using UnityEngine;
using UnityEngine.UI;


public class nutrition_item : MonoBehaviour {

	public nutritions Nutritions;
	
	public int nutrition;
	public int moneyplus;
	public int value; //hany darabot kell venni, hogy segitsen 1,3,5c

	public Text txt_value;
	public Text txt_moneyplus;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void OnEnable()
	{
		show();

	}
	
	public void showWantToBuy()
	{
		float pl = Nutritions.PlayerObject.money;
		float new_money = pl + moneyplus;
	
		
		if(new_money >= 0  ) //van eleg pénz
		{
			Nutritions.PlayerObject.GameLogic.SFX.PopupWarning();
			
			
			
			Nutritions.nutrition = nutrition;
			Nutritions.moneyplus = moneyplus;
			
			Nutritions.go_want.SetActive(true);
			 
	
		}
		else
		{
			Nutritions.PlayerObject.GameLogic.SFX.PopupCant();
			Nutritions.go_cant.SetActive(true);
		}
		
		
		
	}
	
	public void show()
	{
		txt_value.text = "x " + value.ToString();
		txt_moneyplus.text = moneyplus.ToString();
	
	}
}
