/*
 * Sways the object along its local x axis, about 0.35/4 ≈ 0.09 units either side. It destroys the
 * object once the Player-tagged object's x drops below −28.
 */
using UnityEngine;

public class arrowLevel2 : MonoBehaviour {
	
	float velocity = 4;
	float length = 0.35f;
	GameObject childPos;
	
	void Start () 
	{
		childPos = GameObject.FindGameObjectWithTag ("Player");
		
	}
	
	void Update ()
	{
		
		float offset = Mathf.Sin(Time.time * velocity) * Time.deltaTime * length;
		transform.Translate(offset, 0, 0);
		
		if (childPos.transform.position.x < -28f) 
		{
			Destroy( gameObject);
		}
	}
}
