/*
 * Bobs a pickup along its local y axis, about 2/3 ≈ 0.67 units either side, with a period of about
 * 2.1 s. A trigger contact with an object tagged Player, Player2 or Player3 destroys it.
 */
using UnityEngine;

public class fruitDestroy : MonoBehaviour 
{
	float velocity = 3;
	float length = 2f;
	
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
