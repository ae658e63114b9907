/*
 * Bobs a pickup along its local y axis, about 1.65/3.2 ≈ 0.52 units either side, with a period of
 * about 2 s. A trigger contact with an object tagged Player, Player2 or Player3 destroys it.
 */
using UnityEngine;

public class fruitDestroy1 : MonoBehaviour {
	
	float velocity = 3.2f;
	float length = 1.65f;
	
	void Start () {
		
	}
	
	void Update () {
		
		float offset = Mathf.Sin(Time.time * velocity) * Time.deltaTime * length;
		transform.Translate(0, offset, 0);
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if( col.gameObject.tag == "Player")
		{
			Destroy (gameObject);
		}
		if( col.gameObject.tag == "Player2")
		{
			Destroy (gameObject);
		}
		if( col.gameObject.tag == "Player3")
		{
			Destroy (gameObject);
		}
	}
}
