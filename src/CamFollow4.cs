/*
 * This eases the attached object's x toward one of three tagged players, 1.5 units behind it, and
 * chooses the player from counters on two wheel GUI components. Awake looks up all three players
 * and both components, so every tag must exist in the scene, and it starts on the first player.
 * Update moves the target forward once a counter turns nonzero, and FixedUpdate eases toward
 * whichever flags are set.
 */
using UnityEngine;

public class CamFollow4 : MonoBehaviour {
	private Transform player;
	private Transform player2;
	private Transform player3;
	[HideInInspector]public bool followChild1;
	[HideInInspector]public bool followChild2;
	[HideInInspector]public bool followChild3;
	private wheelGUI2 wheelNum2;
	private wheelGUI3 wheelNum3;
	public float xSmooth =20f;
	public float ySmooth =20f;
	private float height = 2f;
	private float width = -1.5f;
	private float high = 1.4f;

	void Awake () {
		player =GameObject.FindGameObjectWithTag ("Player").transform;
		player2 =GameObject.FindGameObjectWithTag ("Player2").transform;
		player3 =GameObject.FindGameObjectWithTag ("Player3").transform;
		followChild1 = true;
		followChild2 = false;
		followChild3 = false;
		wheelNum2 = GameObject.FindGameObjectWithTag("wheelGUI2").GetComponent<wheelGUI2>();
		wheelNum3 = GameObject.FindGameObjectWithTag("wheelGUI3").GetComponent<wheelGUI3>();
}

	void  Update (){
		// These checks run every frame and never switch back, so a nonzero wheelNum2 keeps forcing
		// the second player. The third check runs after this one and clears followChild2, so when
		// both counters are nonzero only followChild3 of the last two remains set.
		if (wheelNum2.wheelNum2 != 0) {
			followChild2 = true;
			followChild1 = false;
				}

		if (wheelNum3.wheelNum3 != 0) {
			followChild3 = true;
			followChild2 = false;
				}
	}


	void FixedUpdate () {

	// These are independent ifs, so when more than one flag is set, x is eased toward each target
	// in turn within the same step.
	if (followChild1) {
			float targetX = transform.position.x;
		targetX = Mathf.Lerp (transform.position.x, player.position.x + width, xSmooth * Time.deltaTime);

		transform.position = new Vector3 (targetX, transform.position.y, transform.position.z);
	}
	if (followChild2) {
			float targetX = transform.position.x;
		targetX = Mathf.Lerp (transform.position.x, player2.position.x + width, xSmooth * Time.deltaTime);

		transform.position = new Vector3 (targetX, transform.position.y, transform.position.z);
	}
	if (followChild3) {
		float targetX = transform.position.x;
		targetX = Mathf.Lerp(transform.position.x,player3.position.x + width, xSmooth * Time.deltaTime);

		transform.position = new Vector3 (targetX, transform.position.y,transform.position.z);
	}
} 

}
