/*
 * While the joystick is pushed left and the player's pController4 reports goForward, this object
 * slides left and plays its "rotation" animation. The handler is subscribed on enable and removed
 * on disable or destroy.
 */
using UnityEngine;

public class lailuoRot : MonoBehaviour 
{	
	private const int IDLE = 0;
	private const int ROTATION = 1;
	
	private tk2dSpriteAnimator triangle;
	private pController4 child;
	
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
		child = GameObject.FindGameObjectWithTag("Player").GetComponent<pController4>();
	}

	#region　箭頭方向控制
	private void On_JoystickMove(MovingJoystick move) 
	{
		if (move.joystickAxis.x < 0 && child.goForward == true) 
		{
			SetGameState(ROTATION);
			// The object moves 1.5 world units per second, scaled by frame time. Only Start
			// selects "idle", so "rotation" keeps playing after the stick is released.
			transform.Translate (Vector2.right * Time.deltaTime *(-1.5f), Space.World);
		}
	}
	#endregion
	
	private void Update() 
	{
	}

	#region　輪子 = 大鵝輪子(日需求調整)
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
