// Stand-in for EasyTouch's on-screen joystick, not its code: while its stick is held off centre
// (the example holds it), it raises On_JoystickMove once a frame from its Update.
using UnityEngine;

public class MovingJoystick
{
	public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour
{
	public delegate void JoystickMoveHandler(MovingJoystick move);

	public static event JoystickMoveHandler On_JoystickMove;

	public Vector2 stick;

	void Update()
	{
		if ((stick.x != 0 || stick.y != 0) && On_JoystickMove != null)
		{
			On_JoystickMove(new MovingJoystick { joystickAxis = stick });
		}
	}
}
