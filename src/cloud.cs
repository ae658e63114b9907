/*
 * Drifts the object along its local x axis at 0.1 units per second.
 */
using UnityEngine;

public class cloud : MonoBehaviour {


	void Start () {
	
	}
	
	void Update () 
	{
		transform.Translate(Vector2.right*Time.deltaTime*0.1f);
	}
	
}
