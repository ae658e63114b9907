using UnityEngine;

public class lightrotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 0.3 degrees per frame rather than per second, so the spin speed depends on the
		// frame rate.
		transform.Rotate(Vector3.forward*-0.3f); //物件旋轉
	}
}
