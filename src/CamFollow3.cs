/*
 * Each physics step this eases the attached object toward the Player-tagged object, and Awake
 * starts it in x-only mode. With follow2 it also eases y toward 3.4 units above the player. Both
 * modes use the same x offset, so with follow still on, x is eased twice per step toward one
 * point.
 */
using UnityEngine;

public class CamFollow3 : MonoBehaviour {

	private Transform player;
	public bool follow;
	public bool follow2;
	public float xSmooth =20f;
	public float ySmooth =20f;
	private float height = 3.4f;
	private float width = 1.8f;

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

			// This is the same x target as the follow block, so only the added y easing tells the
			// two modes apart.
			targetX = Mathf.Lerp (transform.position.x, player.position.x + width, xSmooth * Time.deltaTime);
			targetY = Mathf.Lerp (transform.position.y, player.position.y + height, ySmooth * Time.deltaTime);

			transform.position = new Vector3 (targetX, targetY, transform.position.z);

		}

	} 



}
