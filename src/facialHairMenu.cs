/*
 * Holds a menu-level purchase staged by facialHairMenuItem. saveLevel charges the diamonds and
 * stores the active flag under playerpref_facialsmenu plus the level. It then toggles the object
 * so the components under it rerun OnEnable.
 */
using UnityEngine;
using UnityEngine.UI;

public class facialHairMenu : MonoBehaviour 
{
	public playerObject PlayerObject;

	public int level;
	public int diamond;
	public int active;

	public GameObject go_hairmenu_level;
	public GameObject go_hairmenu_diamond;
	public GameObject go_hairmenu_buy;
	public GameObject go_hair;
	public GameObject go_hairColor;

	public Text txt_needLevel;

	void Start () 
	{
		
	}

	void Update () 
	{

	}

	public void saveLevel()
	{
		PlayerObject.diamondplus = -diamond;
		SPrefs.SetInt(PlayerObject.Player.playerpref_facialsmenu + string.Empty + level, active);
		go_hairmenu_buy.SetActive (false);
		gameObject.SetActive (false);
		gameObject.SetActive (true);
	}
}
