/*
 * Lets the player preview facial hair colors and pay for a new one. OnEnable snapshots the color
 * number in effect, and selectColor shows a price only when the current number differs from that
 * snapshot. showWantToBuy opens the confirm or can't-afford dialog, and saveHairColor charges and
 * saves. close reloads the saved color to drop the preview.
 */
using UnityEngine;
using UnityEngine.UI;

public class facialHairColors : MonoBehaviour {

	public flycamera main_camera;
	public playerObject PlayerObject;

	public GameObject go_price;
	public Text txt_price;
	public GameObject go_buy;
	public GameObject go_hairMenu;
	public GameObject go_wanttobuy;
	public GameObject go_cantbuy;

	private int originalfacialHairColor;

	/// <summary>
	/// Indexed by color number minus one, so numbers 1 to 8 are valid; for example, number 8 costs
	/// 3.
	/// </summary>
	int[] facialHairColorPrices = new int[]{ 1, 1, 1, 1, 1, 1, 2,3 };

	void Start () 
	{

	}

	void Update () 
	{

	}

	void OnEnable()
	{
		originalfacialHairColor = PlayerObject.Player.facialHairColorNum;

		main_camera.setMountToCreator ();
		go_price.SetActive (false);
		txt_price.gameObject.SetActive (false);
		go_buy.SetActive (false);
	}

	public void selectColor()
	{
		Debug.Log ("orig: "+originalfacialHairColor);
		if (originalfacialHairColor!=PlayerObject.Player.facialHairColorNum) 
		{
			go_buy.SetActive (true);
			go_price.SetActive (true);
			txt_price.gameObject.SetActive (true);
			txt_price.text = facialHairColorPrices [PlayerObject.Player.facialHairColorNum - 1].ToString ();
		}
		else
		{
			go_buy.SetActive (false);
			go_price.SetActive (false);
			txt_price.gameObject.SetActive (false);
		}
	}

	public void facialHairColor(int value)
	{
		PlayerObject.Player.facialHairColor (value);
	}

	public void showWantToBuy()
	{
		if (facialHairColorPrices [PlayerObject.Player.facialHairColorNum - 1] <= PlayerObject.money) {
			go_wanttobuy.SetActive (true);
		}
		else
		{
			go_cantbuy.SetActive (true);
		}
	}

	public void saveHairColor()
	{
		PlayerObject.moneyplus = -facialHairColorPrices [PlayerObject.Player.facialHairColorNum - 1];
		PlayerObject.Player.SaveFacialHairColor (PlayerObject.Player.facialHairColorNum);
		main_camera.setMountToPalyer ();
		go_wanttobuy.SetActive (false);
		// Turning the object off and on reruns OnEnable, which resets the snapshot to the saved
		// color and hides the buy controls.
		gameObject.SetActive (false);
		gameObject.SetActive (true);
	}

	public void close()
	{
		Debug.Log ("CLOSE");
		PlayerObject.Player.LoadFacialHairColor ();
		gameObject.SetActive (false);
		go_hairMenu.SetActive (true);
	}



}
