/*
 * Walks the character toward a ground point picked by the end of a touch. It turns toward the
 * target, moves at a fixed speed, and clears the "setal" walk flag on arrival. A touch that ends
 * while the static isRotate flag is set only clears that flag. The joystick also rotates the
 * transform every frame.
 */
using UnityEngine;

public class movetoclick : MonoBehaviour
{
	private Animator animator;
	public EasyJoystick Joy;
	private Transform camTransform;
	
	const int LEFT_MOUSE_BUTTON = 0;
	public static bool isRotate = false; 
	
	float speed = 2.0f;
	
	/// <summary>
	/// Static, so every instance shares one destination. Start resets it to this object's position
	/// so the character begins at rest.
	/// </summary>
	public static Vector3 targetPosition;
	Vector3[] directionalVectors = { Vector3.forward, Vector3.back, Vector3.right, Vector3.left};
	
	public bool isMoving;

	
    void Start()
    {
        animator = GetComponent<Animator> ();
        targetPosition = transform.position;
        isMoving = false;
        
        camTransform = Camera.main.transform;
    }

    void Update()
    {
		Vector3 directionVector = Vector3.zero;
		directionVector.x = Joy.MoveInput().x;
		directionVector.z = Joy.MoveInput().z;
		if (directionVector.magnitude > 1) directionVector.Normalize();

		Vector3 motion = camTransform.TransformDirection(directionVector);
		motion = new Vector3(motion.x, 0, motion.z);
		
		
		motion = motion.normalized * directionVector.magnitude;
		
		
		Joy.Rotate(transform,15);
       
		

		
		
		
		
		foreach (Touch touch in Input.touches) //for mobile
		{
			if(touch.phase == TouchPhase.Ended)
			{
				// A touch that ends while isRotate is set is consumed to clear the flag and sets
				// no target.
				if(!isRotate) // akkor mozgas
				{
					SetTargetPosition(touch.position);
					player.isCollide =false;
				}
				else { isRotate = false; }
			}
		}
		
		
		 MovePlayer();
    } 
    
    void SetTargetPosition(Vector3 screenPosition)
    {
        // The target comes from casting the touch ray onto a horizontal plane at the character's
        // current height, so it stays level with the character. If the ray misses the plane, the
        // old target is kept, but isMoving and the walk flag are still set.
        Plane targetPlane = new Plane(Vector3.up, transform.position);

        Ray ray1 = Camera.main.ScreenPointToRay(screenPosition);
        
        float distance = 0;
        if (targetPlane.Raycast(ray1, out distance))
        {
            targetPosition = ray1.GetPoint(distance);
        }
        
	       isMoving = true;
	       
	       animator.SetBool("setal", true);
    }
    
    void MovePlayer()
    {
        // LookRotation needs a nonzero direction, so turning is only done while the target differs
        // from the position.
        if (targetPosition != transform.position)
        {
            Quaternion quaterion = Quaternion.LookRotation(targetPosition - transform.position);
            // Turns at most speed × 100 = 200 degrees per second.
            transform.rotation = Quaternion.RotateTowards(transform.rotation, quaterion, speed * Time.deltaTime * 100.0f); //ez a kanyarodas
        }
        // Advances 2 units per second. MoveTowards never overshoots, so the equality check below
        // becomes true on arrival.
        transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * Time.deltaTime); //ez a mozgas
        if(transform.position == targetPosition)
        {
 		    isMoving = false;
		    animator.SetBool("setal", false);
	
        }
        
        Debug.DrawLine(transform.position, targetPosition, Color.red); // debug display

    }
    
    
    
}
