/*
 * Moves the object left in world space at 7 units per second while the joystick is pushed left. It
 * moves only when the tagged wheelIcon2 reports number2 equal to 4 and goOn is true.
 */
using UnityEngine;

public class boardMove : MonoBehaviour {

	wheelIcon2 wheelNum2;
	[HideInInspector]
	public bool goOn = true;

	/// <summary>
	/// Subscribes while enabled. Unsubscribing twice, on disable and then on destroy, does no harm
	/// because removing an absent handler does nothing.
	/// </summary>
	void OnEnable()
	{
		EasyJoystick.On_JoystickMove += On_JoystickMove;
	}
	void OnDisable()
	{
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
	}
	void OnDestroy()
	{
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
	}

	void Start () {
	
		wheelNum2 = GameObject.FindGameObjectWithTag ("wheelIcon2").GetComponent<wheelIcon2> ();
	}

	void On_JoystickMove(MovingJoystick move)
	{
		if (move.joystickAxis.x < 0 && wheelNum2.number2 == 4 && goOn) 
		{
			transform.Translate(Vector2.right*Time.deltaTime*-7,Space.World);
		}
	}
	
	void Update () 
	{

	}
}
