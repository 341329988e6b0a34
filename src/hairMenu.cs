/*
 * Holds a pending hair-menu unlock staged by hairMenuItem. On saveLevel it charges the diamond
 * cost and stores the unlock flag under the hairs-menu key for that level.
 */
using UnityEngine;
using UnityEngine.UI;

public class hairMenu : MonoBehaviour {
	public playerObject PlayerObject;
	#region vars
	public int level;
	public int diamond;
	public int active;
	public GameObject go_hairmenu_level;
	public GameObject go_hairmenu_diamond;
	public GameObject go_hairmenu_buy;
	
	public GameObject go_hair;
	public GameObject go_hairColor;
	public Text txt_needLevel;
	#endregion
	#region unityfunctions
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	#endregion


	public void saveLevel(){
		PlayerObject.diamondplus = -diamond;
		// The key is the prefix followed by the level number, so level 2 appends "2".
		SPrefs.SetInt(PlayerObject.Player.playerpref_hairsmenu+string.Empty+level,active);
		go_hairmenu_buy.SetActive(false);
		this.gameObject.SetActive(false);
		this.gameObject.SetActive(true);
	}
}
