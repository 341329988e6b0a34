/*
 * Switches the pig between a waypoint-driven version and a standalone pig_all. Switching the
 * waypoints off moves pig_all to the pose of the first moved object, places the player on the
 * mount, and plays the second dialog when GameLogic.Girls[2] is set, otherwise the first.
 */
using UnityEngine;

public class pig : MonoBehaviour {
	public flycamera FlyCamera;

	public gameLogic GameLogic;

	public AgentSpawner aS;

    public GameObject waypointmanager_pig;
    public GameObject pig_all;
    public DialogController dialog_1;
    public DialogController dialog_2;

	public GameObject go_player;
    public Transform player_mount;

	void Start () {
	
	}

	void Update () {
	
	}

    public void setSetal(bool value){
    	waypointmanager_pig.SetActive(value);

        pig_all.SetActive(!value);

        if(!value){
            Debug.Log("MEGALL" + aS.m_waypointManager.objectToMove[0].transform.position);
            pig_all.transform.position = aS.m_waypointManager.objectToMove[0].transform.position;
            pig_all.transform.rotation = aS.m_waypointManager.objectToMove[0].transform.rotation;
            setPlayerPosRot();

            if(GameLogic.Girls[2]){
                Debug.Log("DIALOG2");
                dialog_2.Play();
            } else {
                Debug.Log("DIALOG1");
                dialog_1.Play();
            }
        }
    }

    /// <summary>
    /// Does nothing when player_mount is unset; otherwise the player takes the mount's position and
    /// a rotation built from pig_all's rotation.
    /// </summary>
    public void setPlayerPosRot(){
        if(player_mount != null ){
            go_player.transform.position = player_mount.position;
            go_player.transform.rotation = Quaternion.Euler(pig_all.transform.eulerAngles.x, pig_all.transform.localRotation.eulerAngles.y +180, pig_all.transform.eulerAngles.z);
        }
    }
}
