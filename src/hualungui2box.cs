/*
 * Each frame, reads selection numbers from two GUI components and switches the scene's hualun and
 * rope objects to match. Start caches every tagged object, then hides the four hualun objects and
 * both rope objects. Update copies the first component's hualunNumber into FirstHLid. It then uses
 * the second component's hualunNumber2 to hide the player and the big gift, show the matching rope
 * and hualun, and record HLid. Start must run before Update, because Update reads every field that
 * Start fills.
 */
using UnityEngine;

public class hualungui2box : MonoBehaviour {

	private GameObject hualun1; 
	private GameObject hualun2; 
	private GameObject hualun3; 
	private GameObject hualun4; 
	private GameObject child;
	private GameObject ropechild3; 
	private GameObject ropechild4; 
	private GameObject biggift; 
	private GameObject hinder; 
	private Guihualun2 Number;
	private Guihualun1 ID;
	private hualun4up2 hardnum1;
	private pController3 move;
	public int HLid;
	public int FirstHLid;

	// Use this for initialization
	void Start(){
		hualun1 = GameObject.FindGameObjectWithTag ("hualun12");
		hualun2 = GameObject.FindGameObjectWithTag ("hualun22");
		hualun3 = GameObject.FindGameObjectWithTag ("hualun32");
		hualun4 = GameObject.FindGameObjectWithTag ("hualun42");
		hinder = GameObject.FindGameObjectWithTag ("hualunguistart2");
		Number = GameObject.FindGameObjectWithTag ("HualunGUI2").GetComponent<Guihualun2>();
		ID = GameObject.FindGameObjectWithTag ("HualunGUI1").GetComponent<Guihualun1>();
		this.ropechild3 = GameObject.FindGameObjectWithTag ("hardchild2");
		this.ropechild4 = GameObject.FindGameObjectWithTag ("hardchild3");
		hardnum1 = hualun4.GetComponent<hualun4up2> ();
		child = GameObject.FindGameObjectWithTag("Player");
		move = child.GetComponent<pController3>();
		biggift = GameObject.FindGameObjectWithTag ("biggift");

		// The deactivation has to come after all the tag lookups above, because
		// FindGameObjectWithTag only returns active objects.
		ropechild3.SetActive (false);
		ropechild4.SetActive (false);
		hualun1.SetActive(false);
		hualun2.SetActive(false);
		hualun3.SetActive(false);
		hualun4.SetActive(false);
	}

	void Update () {
		// A value outside 1–4 leaves FirstHLid at its previous value.
		if (ID.hualunNumber==1) {
						FirstHLid = 1;
				} else if (ID.hualunNumber == 2) {
						FirstHLid = 2;
				} else if (ID.hualunNumber == 3) {
						FirstHLid = 3;
				} else if (ID.hualunNumber == 4) {
		FirstHLid = 4;
				}

		// Cases 1 and 2 share ropechild3, and cases 3 and 4 share ropechild4; this block only
		// switches objects on.
		if (Number.hualunNumber2 == 1) {
						child.SetActive (false);
						biggift.SetActive (false);
						ropechild3.SetActive (true);
						hualun1.SetActive (true);
						HLid = 1;
				} else if (Number.hualunNumber2 == 2) {
						child.SetActive (false);
						biggift.SetActive (false);
						ropechild3.SetActive (true);
						hualun2.SetActive (true);
						HLid = 2;
				} else if (Number.hualunNumber2 == 3) {
						child.SetActive (false);
						biggift.SetActive (false);
						ropechild4.SetActive (true);
						hualun3.SetActive (true);
						HLid = 3;
				} else if (Number.hualunNumber2 == 4) {
						child.SetActive (false);
						biggift.SetActive (false);
						ropechild4.SetActive (true);
						hualun4.SetActive (true);
						HLid = 4;
						// Once idnum passes 10 (for example 11), the case-4 rope and hualun are
						// hidden again in the same frame, the player returns, and hinder is
						// destroyed.
						if (hardnum1.idnum > 10) {
								ropechild4.SetActive (false);
								hualun4.SetActive (false);
								child.SetActive (true);
				move.moniter = true;
								Destroy (hinder);
						}
				}
		}
}
