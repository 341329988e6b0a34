/*
 * Each frame, moves the character along the joystick direction relative to the main camera,
 * rotates it and drives the walk animation parameters. All of this is skipped while
 * FreeCamera.isfly is true.
 */
using UnityEngine;

public class motor : MonoBehaviour
{
	public EasyJoystick moveJoy;
	public Animator animator;
	public freeCamera FreeCamera;
	
	public float moveSpeed = 18;
	public float drag = 0.5f;
	public float terminalRotationSpeed = 25.0f;

	

	
	private Transform camTransform;
	
	private float anim_speed;

	
	void Start ()
	{
		camTransform = Camera.main.transform;
	}

	void Update ()
	{
		if(!FreeCamera.isfly)
		{
			
			
			
			Vector3 directionVector = Vector3.zero;
			directionVector.x = moveJoy.MoveInput().x;
			directionVector.z = moveJoy.MoveInput().z;
			
			// Keeps the input length at most 1, so a full diagonal does not move faster than a
			// straight push.
			if (directionVector.magnitude > 1) directionVector.Normalize();
			
			
			// The animation speed is the sum of the absolute axes, clamped to 1. For example,
			// input (0.3, 0.3) gives 0.6 and (0.5, 0.5) gives 1.
			anim_speed = Mathf.Abs(directionVector.x) + Mathf.Abs(directionVector.z) ;
			if(anim_speed > 1) anim_speed = 1;
			
			animator.SetFloat("speed", anim_speed);
			
			
			// Rotates the input into camera space, drops the vertical part, and restores the
			// input's length. Camera pitch therefore neither tilts nor slows ground movement.
			Vector3 motion = camTransform.TransformDirection(directionVector);
			motion = new Vector3(motion.x, 0, motion.z);
			motion = motion.normalized * directionVector.magnitude;

			moveJoy.RotateSajat(transform, motion, 15);
			
			transform.position += motion * Time.deltaTime * moveSpeed;
			
			if (moveJoy.IsPressed())
			{
				animator.SetInteger("orom", 0);
				animator.SetBool("setal", true);
			}
			else
			{
				animator.SetBool("setal", false);
			}
		
		
		}
	}
	
	
	

}
