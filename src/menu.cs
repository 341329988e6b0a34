/*
 * Hide_menu sets the Animator's "hide" flag. Once layer 0 reaches the state named anim_menu_out,
 * both menu objects are deactivated. Show_menu reactivates them.
 */
using UnityEngine;

public class menu : MonoBehaviour {
	
	private Animator anim;

	public GameObject go_menu;
	public GameObject go_hidemenu;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if (anim.GetCurrentAnimatorStateInfo(0).IsName("anim_menu_out"))
		{
			go_menu.SetActive(false);
			go_hidemenu.SetActive(false);
		}
	}
	public void Hide_menu()
	{
		anim.SetBool("hide", true);
		
		
	}
	
	public void Show_menu()
	{
		go_menu.SetActive(true);
		go_hidemenu.SetActive(true);
	}

}
