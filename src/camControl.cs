/*
 * Forces the main camera's aspect to 1.6, the same ratio as the 960x600 GUI canvas.
 */
using UnityEngine;

public class camControl : MonoBehaviour {

	Camera cameraObject;
	
	void Start () {
		

		cameraObject = Camera.main;
		cameraObject.aspect = 1.6f;

	}
	
	void Update () {
	
	}
}
