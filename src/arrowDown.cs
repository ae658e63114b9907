/*
 * Bobs the object along its local y axis, about 0.7/4 = 0.175 units either side, with a period of
 * about 1.57 s.
 */
using UnityEngine;

public class arrowDown : MonoBehaviour {
	
	float velocity = 4;
	float length = 0.7f;
	
	void Start () {
		
	}
	
	void Update () {
		
		float offset = Mathf.Sin(Time.time * velocity) * Time.deltaTime * length;
		transform.Translate(0, offset, 0);
	}
}
