/*
 * Lets the player drag a box and drop it. While judge holds, Update clamps its y between −12.712
 * and −11.6, with gravity off. Once movePot is set, dragging moves the box with the pointer at a
 * fixed x of 37.2, and releasing turns on strong gravity and lifts the clamp. Touching a
 * board-tagged object raises timer, spawns prefab 1.3 units lower and hides the box.
 */
using UnityEngine;

public class boxDrop : MonoBehaviour {

	public GameObject prefab;
	
	[HideInInspector]
	public bool timer = false;
	[HideInInspector]
	public bool fingerDisappear = false;
	[HideInInspector]
	public bool movePot = false;
	
	Vector3 offset;
	Vector3 upPos;
	Vector3 downPos;

	bool judge;

	void Start ()
	{
		judge = true;
		rigidbody2D.gravityScale = 0;

		offset = new Vector3 (0, 1.3f, 0);
		timer = false;
		fingerDisappear = false;
		movePot = false;

		upPos = new Vector3 (transform.position.x, -11.6f, transform.position.z);
		downPos = new Vector3 (transform.position.x, -12.712f, transform.position.z);
	}
	
	void Update () 
	{
		if (judge) 
		{

			if (transform.position.y < -12.712f) 
			{
				transform.position = downPos;
			}

			if (transform.position.y > -11.6f) 
			{
				transform.position = upPos;
			}
		}

	}
	
	void OnMouseDrag()
	{
		
		if (movePot) 
		{
			fingerDisappear = true;
			// The clamp in Update stays on until release, so the dragged box still stays inside
			// that band.
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePos.z = 0;
			mousePos.x = 37.2f;
			transform.position = mousePos;
		}
	}
	
	void OnMouseUp()
	{
		
		if (movePot) 
		{
			rigidbody2D.gravityScale = 35;
			judge = false;
		}
		
	}
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		
		if (collision.gameObject.tag == "board") 
		{
			timer = true;
			Instantiate (prefab,transform.position - offset,Quaternion.identity);
			gameObject.SetActive(false);
		}	
	}
}
