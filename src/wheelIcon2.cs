/*
 * Runs the second stage of a wheel-choosing sequence. Start caches the second-set pieces (two of
 * each kind of wheel, a board and the Player2 object) and hides them. Update copies the first and
 * second wheel GUIs' choices into number1 and number2, and shows the matching pair of wheels, the
 * board and Player2 while hiding the second GUI. When the Player2 controller's goOn turns false,
 * it raises gui3Appear for wheelIcon3. Once wheelIcon3 sets wheel2Disappear, it destroys the whole
 * second set.
 */
using UnityEngine;

public class wheelIcon2 : MonoBehaviour 
{
	
	
	GameObject circleL;
	GameObject circleR;
	GameObject lailuoL;
	GameObject lailuoR;
	GameObject sanL;
	GameObject sanR;
	GameObject fiveL;
	GameObject fiveR;
	GameObject squareL;
	GameObject squareR;
	GameObject board;
	GameObject wheelGUI2;
	GameObject gui3Wheel;
	 wheelGUI wheelID1;
	 wheelGUI2 wheelID2;
	/// <summary>
	/// Becomes true once the Player2 controller's goOn is false and is never reset in this class;
	/// wheelIcon3 reads it to show its selection screen.
	/// </summary>
	[HideInInspector]public bool gui3Appear;
	GameObject child2;
	pController42 child2Script;
	public int number1;
	public int number2;
	squareMove square2LScript;
	squareMove square2RScript;
	boardMove board2Script;
	wheelIcon3 icon3Wheel;
	
	/// <summary>
	/// Lets the square branch run once only, so the square pieces are not forced active again on
	/// later frames.
	/// </summary>
	bool squareAppear;
	
	// Use this for initialization
	void Start () 
	{
		squareAppear=true;
		gui3Appear=false;
		// GameObject.Find and FindGameObjectWithTag only return active objects, so each lookup
		// must come before the matching SetActive(false). For example, board2's boardMove is
		// fetched here before the board is hidden below.
		child2=GameObject.FindGameObjectWithTag("Player2");
		child2Script=GameObject.FindGameObjectWithTag("Player2").GetComponent<pController42>();
		child2.SetActive(false);
		board2Script=GameObject.Find("board2").GetComponent<boardMove>();
		square2LScript=GameObject.Find("wheel2SquareL").GetComponent<squareMove>();
		square2RScript=GameObject.Find("wheel2SquareR").GetComponent<squareMove>();	
		wheelID1=GameObject.FindGameObjectWithTag("wheelGUI").GetComponent<wheelGUI>();
		wheelID2=GameObject.FindGameObjectWithTag("wheelGUI2").GetComponent<wheelGUI2>();
		wheelGUI2=GameObject.FindGameObjectWithTag("wheelGUI2");
		sanL=GameObject.Find("wheel2SanL");
		sanR=GameObject.Find("wheel2SanR");
		sanL.SetActive(false);
		sanR.SetActive(false);
		fiveL=GameObject.Find("wheel2FiveL");
		fiveR=GameObject.Find("wheel2FiveR");
		fiveL.SetActive(false);
		fiveR.SetActive(false);
		circleL=GameObject.Find("wheel2CircleL");
		circleR=GameObject.Find("wheel2CircleR");
		circleL.SetActive(false);
		circleR.SetActive(false);
		squareL=GameObject.Find("wheel2SquareL");
		squareR=GameObject.Find("wheel2SquareR");
		squareL.SetActive(false);
		squareR.SetActive(false);
		lailuoL=GameObject.Find("wheel2LailuoL");
		lailuoR=GameObject.Find("wheel2LailuoR");
		lailuoL.SetActive(false);
		lailuoR.SetActive(false);
		board=GameObject.Find("board2");
		board.SetActive(false);	
		icon3Wheel=GameObject.FindGameObjectWithTag("wheelIcon3").GetComponent<wheelIcon3>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The check runs before everything else, so once the third choice is made, none of the
		// later code touches the destroyed objects. The early return is repeated on every
		// following frame.
		if(icon3Wheel.wheel2Disappear)
		{
			Destroy(sanL);
			Destroy(sanR);
			Destroy(fiveL);
			Destroy(fiveR);
			Destroy(circleL);
			Destroy(circleR);
			Destroy(squareL);
			Destroy(squareR);
			Destroy(lailuoL);
			Destroy(lailuoR);
			Destroy(board);
			Destroy(child2);
			return;
		}
		// Also stops the board and square pieces by clearing their goOn flags, so they halt
		// together with the player.
		if(!child2Script.goOn)
		{
			gui3Appear=true;
			board2Script.goOn=false;
			square2LScript.goOn=false;
			square2RScript.goOn=false;
		}		
		// Values outside 1 to 5 leave number1 at its previous value.
		if(wheelID1.wheelNum1==1)
		{
			number1=1;	
		}
		else if(wheelID1.wheelNum1==2)
		{
			number1=2;	
		}
		else if (wheelID1.wheelNum1==3)
		{
			number1=3;	
		}
		else if (wheelID1.wheelNum1==4)
		{
			number1=4;
		}
		else if (wheelID1.wheelNum1==5)
		{
			number1=5;
		}
		
		
		// The chosen pieces are re-activated every frame while the choice holds, until a third wheel
		// is picked, which also hides the second selection screen again.
		if(wheelID2.wheelNum2==1)
		{
			sanL.SetActive(true);
			sanR.SetActive(true);
			board.SetActive(true);
			child2.SetActive(true);
			wheelGUI2.SetActive(false);
			number2=1;
		}
		else if(wheelID2.wheelNum2==2)
		{
			fiveL.SetActive(true);
			fiveR.SetActive(true);
			board.SetActive(true);
			child2.SetActive(true);
			wheelGUI2.SetActive(false);
			number2=2;
		}
		else if(wheelID2.wheelNum2==3)
		{
			circleL.SetActive(true);
			circleR.SetActive(true);
			board.SetActive(true);
			child2.SetActive(true);
			wheelGUI2.SetActive(false);
			number2=3;
		}
		else if(wheelID2.wheelNum2==4 && squareAppear)
		{
			squareL.SetActive(true);
			squareR.SetActive(true);
			board.SetActive(true);
			child2.SetActive(true);
			wheelGUI2.SetActive(false);
			squareAppear=false;
			number2=4;
		}
		else if(wheelID2.wheelNum2==5)
		{
			lailuoL.SetActive(true);
			lailuoR.SetActive(true);
			board.SetActive(true);
			child2.SetActive(true);
			wheelGUI2.SetActive(false);
			number2=5;
		}
	}
}
