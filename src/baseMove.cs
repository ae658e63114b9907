/*
 * Keeps the object's x between 38 and 40 by snapping it to an end point whenever it reaches or
 * passes one.
 */
using UnityEngine;

public class baseMove : MonoBehaviour {

	Vector3 leftPos;
	Vector3 rightPos;
	GameObject arrowLeft;
	GameObject arrowRight;

	void Start () {
	
		// The end points reuse the starting y and z, so each snap also resets those axes.
		leftPos = new Vector3 (38,transform.position.y,transform.position.z);
		rightPos = new Vector3 (40,transform.position.y,transform.position.z);
	}
	
	void Update () 
	{
		if(transform.position.x<=38)
		{
			transform.position = leftPos;
		}
		if (transform.position.x >= 40) 
		{
			transform.position = rightPos;
		}
	}
}
