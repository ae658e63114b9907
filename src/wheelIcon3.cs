/*
 * Runs the third stage of the wheel choice. Start finds wheelIcon2 and the third selection GUI,
 * then hides the third-set pieces and the Player3 object. Update shows the GUI once wheelIcon2
 * raises gui3Appear. Each frame it applies the GUI's wheelNum3 choice: it shows that pair with
 * board3 and Player3, hides the GUI and sets wheel2Disappear, which makes wheelIcon2 destroy the
 * second set. Joystick events move board3, and for choice 3 also the circle pair.
 */
using UnityEngine;

public class wheelIcon3 : MonoBehaviour 
{	
	GameObject gui3Wheel;
	wheelGUI3 number3;
	public int wheelNum3;
	GameObject circleL;
	GameObject circleR;
	GameObject lailuoL;
	GameObject lailuoR;
	GameObject sanL;
	GameObject sanR;
	GameObject fiveL;
	GameObject fiveR;
	GameObject board3;
	GameObject child3;
	wheelIcon2 icon2Wheel;
	/// <summary>
	/// Once set, it stays true; wheelIcon2 destroys the second-stage objects when it sees this.
	/// </summary>
	[HideInInspector]public bool wheel2Disappear;
	/// <summary>
	/// OnDisable and OnDestroy both remove the handler from the static event, so the event keeps no
	/// reference to an inactive or destroyed component. Removing a handler twice has no effect.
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
	
	// Use this for initialization
	void Start () 
	{
		icon2Wheel=GameObject.FindGameObjectWithTag("wheelIcon2").GetComponent<wheelIcon2>();
		gui3Wheel=GameObject.FindGameObjectWithTag("wheelGUI3");
		gui3Wheel.SetActive(false);
		number3=gui3Wheel.GetComponent<wheelGUI3>();
		sanL=GameObject.Find("wheel3SanL");
		sanR=GameObject.Find("wheel3SanR");
		sanL.SetActive(false);
		sanR.SetActive(false);
		fiveL=GameObject.Find("wheel3FiveL");
		fiveR=GameObject.Find("wheel3FiveR");
		fiveL.SetActive(false);
		fiveR.SetActive(false);
		circleL=GameObject.Find("wheel3CircleL");
		circleR=GameObject.Find("wheel3CircleR");
		circleL.SetActive(false);
		circleR.SetActive(false);
		lailuoL=GameObject.Find("wheel3LailuoL");
		lailuoR=GameObject.Find("wheel3LailuoR");
		lailuoL.SetActive(false);
		lailuoR.SetActive(false);
		board3=GameObject.Find("board3");
		board3.SetActive(false);
		child3=GameObject.FindGameObjectWithTag("Player3");
		child3.SetActive(false);
		wheel2Disappear=false;
	}
	/// <summary>
	/// Leftward input moves the pieces left at 2 world units per second. At 60 fps that is about
	/// 0.033 units per event. The 20-degree circle rotation is not scaled by deltaTime. Choice 5
	/// moves only board3, not the wheel pair.
	/// </summary>
	void On_JoystickMove(MovingJoystick move)
	{
		if(move.joystickAxis.x<0 && number3.wheelNum3==3)
		{
			circleL.transform.Translate(Vector2.right * Time.deltaTime *-2f,Space.World);
			circleR.transform.Translate(Vector2.right * Time.deltaTime *-2f,Space.World);
			circleL.transform.Rotate(Vector3.forward*20);
			circleR.transform.Rotate(Vector3.forward*20);			
			board3.transform.Translate(Vector2.right * Time.deltaTime *-2f,Space.World);		
		}
		if(move.joystickAxis.x<0 && number3.wheelNum3==5)
		{
			board3.transform.Translate(Vector2.right * Time.deltaTime *-2f,Space.World);		
		}
	}
	// Update is called once per frame
	void Update () 
	{
		// gui3Appear is never cleared, so the screen is re-activated each frame. A chosen branch
		// below runs later in the same frame and hides it again.
		if(icon2Wheel.gui3Appear)
		{
			gui3Wheel.SetActive(true);
		}
		// Choice 4 has no branch, so it shows nothing and leaves wheel2Disappear false.
		if(number3.wheelNum3==1)
		{
			sanL.SetActive(true);
			sanR.SetActive(true);
			board3.SetActive(true);
			child3.SetActive(true);
			gui3Wheel.SetActive(false);
			wheel2Disappear=true;
			wheelNum3=1;
		}
		if(number3.wheelNum3==2)
		{
			fiveL.SetActive(true);
			fiveR.SetActive(true);
			board3.SetActive(true);
			child3.SetActive(true);
			gui3Wheel.SetActive(false);	
			wheel2Disappear=true;
			wheelNum3=2;
		}
		if(number3.wheelNum3==3)
		{
			circleL.SetActive(true);
			circleR.SetActive(true);
			board3.SetActive(true);
			child3.SetActive(true);
			gui3Wheel.SetActive(false);	
			wheel2Disappear=true;
			wheelNum3=3;
		}		
		if(number3.wheelNum3==5)
		{
			lailuoL.SetActive(true);
			lailuoR.SetActive(true);
			board3.SetActive(true);
			child3.SetActive(true);
			gui3Wheel.SetActive(false);	
			wheel2Disappear=true;
			wheelNum3=5;
		}	
	}
}
