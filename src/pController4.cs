using UnityEngine;

/// <summary>
/// The player on level 4; wheelGUI sets its flags once a wheel is picked, and then a leftward push
/// of the joystick sets goForward, which lailuoRot reads.
/// </summary>
public class pController4 : MonoBehaviour {

	[HideInInspector]
	public bool btnActive = true;
	[HideInInspector]
	public bool moniter;
	[HideInInspector]
	public bool hMoniter;
	[HideInInspector]
	public bool Dmoniter;
	[HideInInspector]
	public bool wheelJump;
	[HideInInspector]
	public bool goForward;

	void OnEnable(){
		EasyJoystick.On_JoystickMove += On_JoystickMove;
	}

	void OnDisable(){
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
	}

	void OnDestroy(){
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
	}

	private void On_JoystickMove(MovingJoystick move)
	{
		if (move.joystickAxis.x < 0 && moniter) {
			goForward = true;
		}
	}
}
