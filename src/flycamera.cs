/*
 * Moves a camera object toward a chosen target Transform and decides what happens on arrival,
 * setting and clearing freeCamera's isfly flag. Each setMountTo method picks currentmount and
 * three flags. While isfly is true, Update eases position and rotation toward that mount every
 * frame. On arrival, an object view flies back to the player, a no-human view stays parked at the
 * mount, and a player view clears isfly so freeCamera's orbit takes over again.
 */
using UnityEngine;

public class flycamera : MonoBehaviour {
	public freeCamera mainCamera;
	public float speedFactor = 0.05f;
	public Transform currentmount;
	public Transform playermount;
	public Transform creatormount;
	public Transform creatormountArc;
	public Transform Huzomount;
	public Transform Fekvomount;
	public Transform Bicepsmount;
	public Transform Chestmount;
	public Transform Vallmount;
	public Transform Tricepsmount;
	public Transform Combmount;
	public Transform Calfmount;
	public Transform Absmount;
	public Transform Runningmount;
	public Transform Boxmount;
	public Transform BoxUtmount;
	public Transform Szkandermount;
	public Transform SzkanderNyomjamount;
	public Transform mount_shoe;
	public Transform mount_Pig;
	public Transform noHumanmount;
	
	/// <summary>
	/// startFly arms the arrival check; showObject and noHuman choose what arrival does.
	/// </summary>
	bool startFly;
	bool showObject;
	Vector3 lastpos;
	public bool noHuman;
	// Use this for initialization
	void Start () {
		lastpos=transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if(mainCamera.isfly){
			// Each frame covers speedFactor of the remaining gap: with 0.05, a 10-unit gap shrinks
			// to 9.5, then 9.025. Lerp and Slerp clamp the factor, so 1 snaps at once and 0 never
			// moves.
			transform.position = Vector3.Lerp(transform.position,currentmount.position,speedFactor);
			transform.rotation = Quaternion.Slerp(transform.rotation,currentmount.rotation,speedFactor);
			if(startFly){
				float x = (transform.position - currentmount.position).magnitude;
				// Arrival means within 0.05 units; rotation is not checked.
				if(Mathf.Abs(x)<=0.05f){
					if(showObject){
						setMountToPalyer();
						Debug.Log("1");
					}else{
						// Clearing only startFly keeps isfly true, so the camera keeps following
						// the mount if it moves.
						if(noHuman ){
							startFly = false;
							Debug.Log("2");
						}else{
							// Hands control back to freeCamera, which orbits the player from
							// LateUpdate while isfly is false.
							mainCamera.isfly  = false;
							Debug.Log("3");
						}
					}
				}
			}
		}
	}

	#region standing functions
	/// <summary>
	/// Clears noHuman so arrival ends flying, and through posrotCount places FlyCameraObject at
	/// freeCamera's current orbit pose before the flight.
	/// </summary>
	public void setMountToPalyer(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = false;
		mainCamera.posrotCount();

		currentmount = playermount;

	}
	/// <summary>
	/// Arrival here triggers setMountToPalyer, giving a there-and-back view; noHuman is left as it
	/// was.
	/// </summary>
	public void setMountToObject(Transform newMount){
		startFly=true;
		mainCamera.isfly = true;
		showObject= true;

		currentmount = newMount;
	}
	public void setMountToNoHuman(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;

		currentmount = noHumanmount;
	}
	/// <summary>
	/// Like setMountToPalyer it first calls posrotCount; with noHuman set, the camera parks at the
	/// creator mount on arrival.
	/// </summary>
	public void setMountToCreator(){
		mainCamera.posrotCount();

		currentmount = creatormount;

		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
	}
	public void setMountToCreatorArc(){
		mainCamera.posrotCount();
		
		currentmount = creatormountArc;
		
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
	}
	/// <summary>
	/// The methods from here to setMountToSzkanderNyomja differ only in their target; all set
	/// noHuman, so the camera stays at the mount until another call.
	/// </summary>
	public void setMountToHuzo(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;

		currentmount = Huzomount;
	}
	public void setMountToFekvo(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Fekvomount;
	}
	public void setMountToBiceps(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Bicepsmount;
	}
	public void setMountToChest(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Chestmount;
	}
	public void setMountToVall(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Vallmount;
	}
	public void setMountToTriceps(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Tricepsmount;
	}
	public void setMountToComb(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Combmount;
	}
	public void setMountToCalf(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Calfmount;
	}
	public void setMountToAbs(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Absmount;
	}
	public void setMountToRunning(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Runningmount;
	}
	public void setMountToBox(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Boxmount;
	}
	public void setMountToBoxUt(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = BoxUtmount;
	}
	public void setMountToSzkander(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = Szkandermount;
	}
	public void setMountToSzkanderNyomja(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman = true;
		
		currentmount = SzkanderNyomjamount;
	}
	/// <summary>
	/// showObject is checked before noHuman in Update, so the shoe view flies back to the player on
	/// arrival.
	/// </summary>
	public void setMountToShoe(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= true;
		noHuman= true;		
		currentmount = mount_shoe;
	}
	public void setMountToPig(){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman= true;		
		currentmount = mount_Pig;
	}
	/// <summary>
	/// female_class calls this with female_mount; the camera parks at whatever Transform is passed.
	/// </summary>
	public void setMountToFemale(Transform femaleTransform){
		startFly=true;
		mainCamera.isfly = true;
		showObject= false;
		noHuman= true;		
		currentmount = femaleTransform;
	}
	public void setSpeedFactor(float value){
		speedFactor = value;
	}
	#endregion
}
