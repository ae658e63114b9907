/*
 * Each physics step this eases the attached object toward the object tagged Player. Its x moves
 * toward a point width ahead of the player, and its y moves toward a point height above it only
 * while verticalFollow is set. Both flags are public but hidden in the inspector, so they can only
 * be switched from code.
 */
using UnityEngine;

public class CamFollow : MonoBehaviour {
	private Transform player;
	[HideInInspector]public bool follow=true;
	[HideInInspector]public bool verticalFollow;
	public float xSmooth =20f;
	public float ySmooth =20f;
	private float height = 2f;
	private float width = 1.8f;

	void Awake () {
		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void FixedUpdate () {


		if (follow) {
			float targetX = transform.position.x;
			// The lerp factor is xSmooth times the step time. At 20 and a 0.02 s step it is 0.4,
			// closing 40% of the gap each step, and once the product reaches 1 the camera snaps to
			// the target.
			targetX = Mathf.Lerp (transform.position.x, player.position.x + width, xSmooth * Time.deltaTime);

			transform.position = new Vector3 (targetX, transform.position.y, transform.position.z);
		}
		
		if (verticalFollow) {
			float targetY = transform.position.y;
			targetY = Mathf.Lerp (transform.position.y, player.position.y + height, ySmooth * Time.deltaTime);
			transform.position = new Vector3 (transform.position.x, targetY, transform.position.z);
		}
	}      
}
