/*
 * Sets the renderer's sorting order to 3, so it draws above lower orders in its layer.
 */
using UnityEngine;

public class firework : MonoBehaviour {

	void Start () 
	{
		GetComponent<Renderer>().sortingOrder = 3;
	}
	
	void Update () {
	
	}
}
