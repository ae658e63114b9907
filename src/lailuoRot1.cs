/*
 * While the joystick is pushed left and the tagged wheelIcon3 reports wheelNum3 equal to 5, this
 * object slides left and plays its "rotation" animation. The handler follows the object's enabled
 * state.
 */
using UnityEngine;

public class lailuoRot1 : MonoBehaviour 
{
	
	private const int IDLE = 0;
	private const int ROTATION = 1;
	
	private tk2dSpriteAnimator triangle;
	private wheelIcon3 number3;
	
	void OnEnable ()
	{
		EasyJoystick.On_JoystickMove += On_JoystickMove;
	}
	
	void OnDisable ()
	{
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
	}
	
	void OnDestroy ()
	{
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
	}
	
	private void Start()
	{
		triangle = transform.GetComponentInChildren<tk2dSpriteAnimator>();
		SetGameState(IDLE);
		number3 = GameObject.FindGameObjectWithTag("wheelIcon3").GetComponent<wheelIcon3>();
	}

	#region　箭頭方向控制
	private void On_JoystickMove(MovingJoystick move) 
	{
		if (move.joystickAxis.x < 0 && number3.wheelNum3 == 5) 
		{
			SetGameState(ROTATION);
				// The object moves 2 world units per second in world space. Any wheelNum3 other
				// than 5 ignores the input entirely.
				transform.Translate (Vector2.right * Time.deltaTime *(-2f), Space.World); //輪子前進
		}
	}
	#endregion
	
	private void Update() 
	{		
		 
	}
	
	#region　輪子 = 鴨子輪子
	private void SetGameState(int state)
	{
		switch (state)
		{
		case IDLE:
			triangle.Play("idle");
			break;		
		case ROTATION:
			triangle.Play ("rotation");
			break;
		}
	}
	#endregion
}
