/*
 * Orbit camera for playerTransform that turns touch drags into yaw and pitch and pulls the camera
 * in when geometry blocks the view. Each LateUpdate accumulates the angles, probes candidate
 * camera depths with two opposing raycasts, and eases the pivot and camera offsets and the field
 * of view toward their targets. The camera transform is only written when player.isEnterOnObject
 * is false; otherwise it holds still while the angles keep changing.
 */
using UnityEngine;

public class camIM_creator : MonoBehaviour
{
    public Transform playerTransform;
    public Vector3 pivotOffset = new Vector3(0.0f, 1f, 0.0f);  
    public Vector3 camOffset = new Vector3(0.0f, 0.7f, -3.0f); 
    public float smooth = 10f;

    public Vector3 aimPivotOffset = new Vector3(0.0f, 1.7f, -0.3f); 
	public Vector3 aimCamOffset = new Vector3(0.8f, 0.0f, -1.0f);
   
    public float horizontalAimingSpeed = 400.0f;
    public float verticalAimingSpeed = 400.0f;
    public float maxVerticalAngle = 30.0f;
    public float flyMaxVerticalAngle = 60.0f;
    public float minVerticalAngle = -60.0f;
    public float mouseSensitivity = 0.3f;

    public float sprintFOV = 100.0f;

    public Texture2D crosshair;

    public float speed;

    private float angleH = 0;
    private float angleV = 0;       
    private Transform cam; 
    private Vector3 relCameraPos;    
    /// <summary>
    /// Fixed ray length for the occlusion checks: the distance from the camera to the player at
    /// Awake minus 0.5.
    /// </summary>
    private float relCameraPosMag;   
    private Vector3 smoothPivotOffset;        
    private Vector3 smoothCamOffset; 
    private Vector3 targetPivotOffset;       
    private Vector3 targetCamOffset;     

    private float targetFOV;
   
    /// <summary>
    /// Sets sprintFOV, the field of view the camera drifts toward, not a movement speed.
    /// </summary>
    public void adjustSpeed(float newspeed)
    {
        sprintFOV = newspeed;
    }

    void Awake()
    {
        cam = transform;
		relCameraPos = (transform.position) - playerTransform.position;
        relCameraPosMag = relCameraPos.magnitude - 0.5f;
        smoothPivotOffset = pivotOffset;
        smoothCamOffset = camOffset;
    }

   
    void LateUpdate()
	{
			// Every moving touch contributes, capped by the clamp on deltaPosition; at an aiming
			// speed of 400 and 0.016 s per frame, one touch moves at most 6.4 degrees.
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Moved) {
					movetoclick.isRotate = true;

					angleH += Mathf.Clamp (touch.deltaPosition.x, -1, 1) * horizontalAimingSpeed * Time.deltaTime;
					angleV += Mathf.Clamp (touch.deltaPosition.y, -1, 1) * verticalAimingSpeed * Time.deltaTime;
				}
			}
			
        // Pitch is limited to minVerticalAngle..maxVerticalAngle, -60 to 30 by default.
        angleV = Mathf.Clamp(angleV, minVerticalAngle, maxVerticalAngle);
        // The negated angleV makes an upward drag tilt the view up, while aimRotation keeps only
        // yaw so the pivot offset stays horizontal.
        Quaternion camYRotation = Quaternion.Euler(-angleV, angleH, 0);
        Quaternion aimRotation = Quaternion.Euler(0, angleH, 0);

			// While the player has entered an object, the camera rotation is left as is.
			if(!player.isEnterOnObject)
				cam.rotation = camYRotation;

       
        // The targets always come from the aim offsets; pivotOffset and camOffset only seed the
        // smoothed values in Awake.
        targetPivotOffset = aimPivotOffset;
        targetCamOffset = aimCamOffset;
        targetFOV = sprintFOV;

        // Using deltaTime as the lerp factor moves the FOV only a small fraction of the way each
        // frame.
        GetComponent<Camera>().fieldOfView = Mathf.Lerp(GetComponent<Camera>().fieldOfView, targetFOV, Time.deltaTime);

        Vector3 baseTempPosition = playerTransform.position + aimRotation * targetPivotOffset;
		Vector3 noCollisionOffset = targetCamOffset;		
		// Starting from the aim z of -1, depths -1, -0.5 and 0 are tried in turn; the first that
		// passes both checks is kept, and 0 is taken unchecked.
		for (float zOffset = targetCamOffset.z; zOffset <= 0; zOffset += 0.5f)
		{			

			noCollisionOffset.z = zOffset;
			if (DoubleViewingPosCheck(baseTempPosition + camYRotation * noCollisionOffset) || zOffset == 0f)
				{
					targetCamOffset.z = noCollisionOffset.z;
					break;
				}
		}

        // The smoothed offsets close smooth*deltaTime of the gap each frame, 16% at 10 and 0.016
        // s.
        smoothPivotOffset = Vector3.Lerp(smoothPivotOffset, targetPivotOffset, smooth * Time.deltaTime);
        smoothCamOffset = Vector3.Lerp(smoothCamOffset, targetCamOffset, smooth * Time.deltaTime);

         if(!player.isEnterOnObject)
				cam.position = playerTransform.position + aimRotation * smoothPivotOffset + camYRotation * smoothCamOffset;
    }


    bool DoubleViewingPosCheck(Vector3 checkPos)
    {
		// Half the capsule height gives the aim point above the player's position.
		float height = playerTransform.GetComponent<CapsuleCollider> ().height * 0.5f;
        // Checking both ways catches colliders that either ray starts inside, which a single
        // raycast would not report.
        return ViewingPosCheck(checkPos, height) && ReverseViewingPosCheck(checkPos, height);
    }

	bool ViewingPosCheck (Vector3 checkPos, float deltaplayerTransformHeight)
	{
		RaycastHit hit;
		// A hit on anything but the player or a trigger, within relCameraPosMag, makes this
		// position unusable.
		if (Physics.Raycast(checkPos, playerTransform.position + Vector3.up * deltaplayerTransformHeight - checkPos, out hit, relCameraPosMag))
			if(hit.transform != playerTransform && !hit.transform.GetComponent<Collider>().isTrigger)
				return false;
		return true; 
	}

    bool ReverseViewingPosCheck(Vector3 checkPos, float deltaplayerTransformHeight)
    {
        RaycastHit hit;
        // Casting from the player toward the camera, hits on the camera itself are also ignored.
        if (Physics.Raycast(playerTransform.position + Vector3.up * deltaplayerTransformHeight, checkPos - playerTransform.position, out hit, relCameraPosMag))
			if (hit.transform != playerTransform && hit.transform != transform && !hit.transform.GetComponent<Collider>().isTrigger)
				return false;
        return true;
    }

    void OnGUI()
    {
    }

}
