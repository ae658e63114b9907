/*
 * Plays clips up1 to up8 on a child tk2dSpriteAnimator, one per left click anywhere on screen,
 * counting with idnum.
 */
using UnityEngine;

/// <summary>
/// Eight click steps, up1 to up8.
/// </summary>
public class hualun4up : MonoBehaviour {

	public tk2dSpriteAnimator anim;
	
	/// <summary>
	/// This field is public, so a value set in the Inspector replaces 1. Example: with 5, the first
	/// click plays up5 and only four clicks act.
	/// </summary>
	public int idnum = 1;
	
	
	void Start () 
	{		
		anim = transform.GetComponentInChildren<tk2dSpriteAnimator>();
		if(anim == null)
		{  
			Debug.LogError("wrong");
		}
	}
	
	void Update ()
	{
		// Stops after idnum reaches 9.
		if(Input.GetMouseButtonDown (0) && idnum < 9)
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
		}
		
	}
	
}
