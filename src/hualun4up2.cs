/*
 * Steps an animation on every left mouse press anywhere on screen. Presses one to ten play clips
 * up01 to up10 through SetGameState. From the tenth press on, each press also spawns fireworks and
 * destroys the timer-tagged object.
 */
using UnityEngine;

public class hualun4up2 : MonoBehaviour {
	
	public tk2dSpriteAnimator anim;
	public GameObject fireworks;
	GameObject timer;

	
	public int idnum = 1;
	
	
	void Start () 
	{		
		anim = transform.GetComponentInChildren<tk2dSpriteAnimator> ();
		timer = GameObject.FindGameObjectWithTag ("timer");

	}
	
	void Update ()
	{
		if(Input.GetMouseButtonDown (0))
		{
			if(idnum < 11)
			{
				SetGameState(idnum);

			}
			idnum ++;
			if (idnum > 10) 
			{
				Instantiate(fireworks,transform.position,transform.rotation);
				Destroy(timer);
			}
		}
	}
	
	/// <summary>
	/// States outside 1 to 10 play nothing.
	/// </summary>
	void SetGameState (int state)
	{
		switch (state) {
		case 1:
			anim.Play("up01");
			break;
		case 2:
			anim.Play("up02");
			break;
		case 3:
			anim.Play("up03");
			break;
		case 4:
			anim.Play("up04");
			break;
		case 5:
			anim.Play("up05");
			break;
		case 6:
			anim.Play("up06");
			break;
		case 7:
			anim.Play("up07");
			break;
		case 8:
			anim.Play("up08");
			break;
		case 9:
			anim.Play("up09");
			break;
		case 10:
			anim.Play("up10");
			break;
		}
		
	}
	
}
