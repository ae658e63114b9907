/*
 * Plays clips up1 to up21 on a child tk2dSpriteAnimator, one per left click anywhere on screen,
 * with idnum as the counter. Update checks the click and the bound, and SetGameState maps the
 * number to its clip name.
 */
using UnityEngine;

/// <summary>
/// Each click plays the next rising frame, up1 to up21, then further clicks are ignored.
/// </summary>
public class hualun2up : MonoBehaviour {

	public tk2dSpriteAnimator anim;
	[HideInInspector]
	public bool up;

	/// <summary>
	/// This field is public, so a value set in the Inspector replaces 1. Example: with 20, the
	/// first click plays up20, the second plays up21, and later clicks do nothing.
	/// </summary>
	public int idnum = 1;


	void Start () 
	{
		// This replaces any animator assigned in the Inspector. If none is found, the error is
		// logged and later clicks throw when anim.Play runs.
		anim = transform.GetComponentInChildren<tk2dSpriteAnimator>();
		if(anim == null)
		{  
			Debug.LogError("wrong");
		}
	}
	
	void Update ()
	{
		// idnum stops at 22, so state 21 is the last played.
		if(Input.GetMouseButtonDown (0) && idnum < 22)
		{
			SetGameState(idnum);
			idnum++;
		}
	}

	void SetGameState (int state)
	{
		switch (state) {
		case 1:
			anim.Play("up1");
			break;
		case 2:
			anim.Play("up2");
			break;
		case 3:
			anim.Play("up3");
			break;
		case 4:
			anim.Play("up4");
			break;
		case 5:
			anim.Play("up5");
			break;
		case 6:
			anim.Play("up6");
			break;
		case 7:
			anim.Play("up7");
			break;
		case 8:
			anim.Play("up8");
			break;
		case 9:
			anim.Play("up9");
			break;
		case 10:
			anim.Play("up10");
			break;
		case 11:
			anim.Play("up11");
			break;
		case 12:
			anim.Play("up12");
			break;
		case 13:
			anim.Play("up13");
			break;
		case 14:
			anim.Play("up14");
			break;
		case 15:
			anim.Play("up15");
			break;
		case 16:
			anim.Play("up16");
			break;
		case 17:
			anim.Play("up17");
			break;
		case 18:
			anim.Play("up18");
			break;
		case 19:
			anim.Play("up19");
			break;
		case 20:
			anim.Play("up20");
			break;
		case 21:
			anim.Play("up21");
			break;
		}

	}

}
