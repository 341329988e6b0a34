/*
 * Drives a character's animation state from one numeric value. Setting animNum updates the
 * Animator. For states 3, 5 and 6 it also moves the player to a mount, plays one of three dialogs
 * and flies the flycamera to female_mount. OnValidate sends inspector edits through the same
 * setter.
 */
using UnityEngine;

[System.Serializable]
public class female_class : MonoBehaviour {
	public flycamera FlyCamera;
	public Animator female_animator;
	public DialogController female_dialog_1;
	public DialogController female_dialog_2;
	public DialogController female_dialog_3;
	public Transform female_mount;
	public GameObject go_player;
	public Transform player_mount;
	[SerializeField] private float _animNum;
	public float animNum{
		get{
			return _animNum;
		}
		set{
			_animNum = value;
			Debug.Log("set_female_animator: "+value);
			// The cast truncates, so 3.7 drives the animator and player move as state 3, while the
			// exact float checks below play no dialog for it.
			int animatorNum = (int)value;
			if(animatorNum==3||animatorNum==5||animatorNum==6){
				setPlayerPosRot();
			}
			// State 5 reuses animator state 4 but keeps its own dialog below.
			if(animatorNum==5){
				animatorNum=4;
			}
			Debug.Log("Animnum : "+animatorNum);
			female_animator.SetInteger("animNum",animatorNum);
			Debug.Log("valuex: "+value);
			if(value==3f){
				female_dialog_1.Play();
				FlyCamera.setMountToFemale(female_mount);
			}
			if(value==5f){
				female_dialog_2.Play();
				FlyCamera.setMountToFemale(female_mount);
			}
			if(value==6f){
				female_dialog_3.Play();
				FlyCamera.setMountToFemale(female_mount);
			}
		}
	}
	

	void OnValidate(){
		animNum = _animNum;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setToDefault_anim(){
		female_animator.SetInteger("animNum",1);
	}
	#region functions of everything else

	public void setPlayerPosRot(){
		if(player_mount!=null){
			go_player.transform.position = new Vector3(player_mount.transform.position.x,go_player.transform.position.y,player_mount.transform.position.z);
			go_player.transform.rotation = player_mount.transform.rotation;
		}
	}
	#endregion

}
