// Stand-in of the on-screen joystick plug-in: the host sets the stick's deflection.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	/// <summary>The stick's deflection, x and y from -1 to 1.</summary>
	public Vector2 stick;

	public bool IsPressed() => stick.x != 0f || stick.y != 0f;
	public Vector3 MoveInput() => new Vector3(stick.x, 0f, stick.y);

	/// <summary>Turns the transform towards the stick's direction.</summary>
	public void Rotate(Transform t, float speed) => RotateSajat(t, MoveInput(), speed);

	public void RotateSajat(Transform t, Vector3 direction, float speed)
	{
		if (direction.sqrMagnitude == 0f) return;
		t.rotation = Quaternion.Slerp(t.rotation, Quaternion.LookRotation(direction), speed * Time.deltaTime);
	}
}
