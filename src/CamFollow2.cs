/*
 * Each physics step this eases the attached object toward the Player-tagged object, and Awake
 * starts it in x-only mode. With follow set, x chases the player's x plus width, which is
 * negative, so the view trails behind the player. With follow2 set, x chases the player's x plus
 * wide and y chases the player's y plus height. If both are on, x is eased twice in one step,
 * first toward the trailing point and then toward the leading one.
 */
using UnityEngine;

public class CamFollow2 : MonoBehaviour {

	private Transform player;
	[HideInInspector]public bool follow;
	[HideInInspector]public bool follow2;
	[HideInInspector]public float xSmooth =20f;
	[HideInInspector]public float ySmooth =20f;
	private float height = 2.5f;
	private float width = -1.5f;
	private float wide = 2f;

	void Awake () {

		player = GameObject.FindGameObjectWithTag ("Player").transform;
		follow = true;
		follow2 = false;
	}

	void FixedUpdate () {


		if (follow) {
			float targetX = transform.position.x;
			targetX = Mathf.Lerp (transform.position.x, player.position.x + width, xSmooth * Time.deltaTime);

			transform.position = new Vector3 (targetX, transform.position.y, transform.position.z);
		}

		
		if (follow2) {
			float targetX = transform.position.x;
			float targetY = transform.position.y;

			// This leads by wide, 2 units, rather than trailing by width like the follow block
			// above.
			targetX = Mathf.Lerp (transform.position.x, player.position.x + wide, xSmooth * Time.deltaTime);
			targetY = Mathf.Lerp (transform.position.y, player.position.y + height, ySmooth * Time.deltaTime);

			transform.position = new Vector3 (targetX, targetY, transform.position.z);

		}
	} 
}
