/*
 * Runs a hair-color purchase screen through the shared playerObject. OnEnable records the current
 * color as the original, and selectColor shows a price when a different color is previewed.
 * showWantToBuy, saveHairColor and close then confirm, buy or revert the choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class hairColors : MonoBehaviour {
	public flycamera main_camera;
	public playerObject PlayerObject;
	public GameObject go_price;
	public Text txt_price;
	public GameObject go_buy;
	public GameObject go_hairMenu;
	public GameObject go_wanttobuy;
	public GameObject go_cantbuy;
	int originalHairColor;
	/// <summary>
	/// Indexed by hairColorNum-1, so colors 1..8 cost 1,1,1,1,1,1,2,3; color 7 costs 2.
	/// </summary>
	int[] hairColorPrices = new int[8]{1,1,1,1,1,1,2,3};
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnEnable(){
		originalHairColor = PlayerObject.Player.hairColorNum;
		main_camera.setMountToCreator();
		go_price.SetActive(false);
		txt_price.gameObject.SetActive(false);
		go_buy.SetActive(false);
	}
	public void selectColor(){
		Debug.Log("orig: "+originalHairColor);
		if(originalHairColor != PlayerObject.Player.hairColorNum){
			go_buy.SetActive(true);
			go_price.SetActive(true);
			txt_price.gameObject.SetActive(true);
			txt_price.text = hairColorPrices[PlayerObject.Player.hairColorNum-1].ToString();
		}else{
			go_buy.SetActive(false);
			go_price.SetActive(false);
			txt_price.gameObject.SetActive(false);
		}
	}
	public void showWantToBuy(){
		if(hairColorPrices[PlayerObject.Player.hairColorNum-1]<=PlayerObject.money){
			go_wanttobuy.SetActive(true);
		}else{
			go_cantbuy.SetActive(true);
		}
	}
	public void saveHairColor(){
		PlayerObject.moneyplus = -hairColorPrices[PlayerObject.Player.hairColorNum-1];
		PlayerObject.Player.SaveHairColor(PlayerObject.Player.hairColorNum);
		main_camera.setMountToPalyer();
		go_wanttobuy.SetActive(false);
		this.gameObject.SetActive(false);
		// Re-enabling reruns OnEnable, which takes the saved color as the new original and calls
		// setMountToCreator, replacing the player mount set above.
		this.gameObject.SetActive(true);
	}
	public void hairColor(int value){
		PlayerObject.Player.hairColor(value);
	}
	public void close(){
		// Reloads the saved color, dropping any preview.
		PlayerObject.Player.LoadHairColor();
		this.gameObject.SetActive(false);
		go_hairMenu.SetActive(true);
	}
}
