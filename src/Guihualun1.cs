/*
 * This shows a picker of four clickable items beneath a background label and, when one is clicked,
 * switches the scene's objects to match. Start finds the objects by tag, so each tagged object
 * must be present and active at that point. It then hides both rope children and all four hualun
 * objects and shows smallgift. Each button stores its choice in the public hualunNumber and
 * activates its hualun object. It also hides smallgift, the HualunGUI1 object and the Player
 * child, and enables the hard rope child for the first two choices or the easy one for the last
 * two.
 */
using UnityEngine;
using System.Collections.Generic;

public class Guihualun1 : MonoBehaviour {
	public GUIStyle Hualun1Guistyle;
	public GUIStyle Hualun2Guistyle;
	public GUIStyle Hualun3Guistyle;
	public GUIStyle Hualun4Guistyle;
	public Texture2D labelbg;
	public int hualunNumber;
	private GameObject smallgift;
	private GameObject hualun1;
	private GameObject hualun2;
	private GameObject hualun3;
	private GameObject hualun4;
	private GameObject hualun1GUI;
	private GameObject child;
	private GameObject ropechild;
	private GameObject easyropechild;
	
	
	
	// Use this for initialization
	void Start () {
		child = GameObject.FindGameObjectWithTag("Player");
		ropechild = GameObject.FindGameObjectWithTag("hardlachild");
		easyropechild = GameObject.FindGameObjectWithTag("easylachild");
		hualun1GUI = GameObject.FindGameObjectWithTag("HualunGUI1");
		smallgift = GameObject.FindGameObjectWithTag("smallgift");
		hualun1 = GameObject.FindGameObjectWithTag("hualun1");
		hualun2 = GameObject.FindGameObjectWithTag("hualun2");
		hualun3 = GameObject.FindGameObjectWithTag("hualun3");
		hualun4 = GameObject.FindGameObjectWithTag("hualun4");
		ropechild.SetActive(false);
		easyropechild.SetActive(false);
		smallgift.SetActive (true);
		hualun1.SetActive(false);
		hualun2.SetActive(false);
		hualun3.SetActive(false);
		hualun4.SetActive(false);
	}
	
	/// <summary>
	/// These resizing members repeat the ones in ChooseLevel, but the static offset, scale and
	/// matrix stack belong to this class alone.
	/// </summary>
	public static Vector2 NativeResolution = new Vector2( 960f, 600f );
	
	bool _didResizeUI = false;
	static float guiScaleFactor = -1;
	static Vector3 offset = Vector3.zero;
	static List<Matrix4x4> stack = new List<Matrix4x4>();
	
	public void BeginUIResizing() {
		Vector2 res = NativeResolution;
		
		_didResizeUI = true;
		stack.Add( GUI.matrix );
		
		Matrix4x4 m = new Matrix4x4();
		float screenWidth = Screen.width; float screenHeight = Screen.height;
		float aspect = screenWidth / screenHeight;
		
		offset = Vector3.zero;
		// Below a 1.6 aspect the scale follows the width. For example, 1024x768 gives a factor of
		// 1024/960 ≈ 1.067 and offset.y = (768 - 640)/2 = 64.
		if( aspect < (res.x/res.y) ) {
			guiScaleFactor = Screen.width/res.x;
			offset.y += (Screen.height - res.y*guiScaleFactor)*0.5f;
		}
		else {
			guiScaleFactor = Screen.height/res.y;
			offset.x += (Screen.width - res.x*guiScaleFactor)*0.5f;
		}
		
		m.SetTRS(offset, Quaternion.identity, Vector3.one * guiScaleFactor);
		GUI.matrix *= m;
	}
	
	public void EndUIResizing() {
		// This must follow a BeginUIResizing call, since it restores and removes the last entry
		// that call pushed.
		GUI.matrix = stack[stack.Count-1];
		stack.RemoveAt( stack.Count-1 );
		_didResizeUI = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	void OnGUI () {
		BeginUIResizing ();
		
		
		//hualun1----
		if (GUI.Button (new Rect (180, 130, 62, 153), string.Empty, Hualun1Guistyle)) {
			hualunNumber = 1;
			hualun1.SetActive(true);
			hualun2.SetActive(false);
			hualun3.SetActive(false);
			smallgift.SetActive(false);
			hualun1GUI.SetActive(false);
			child.SetActive(false);
			ropechild.SetActive(true);
		}
		
		//hualun2----
		if (GUI.Button (new Rect (250, 130, 88, 170), string.Empty, Hualun2Guistyle)) {
			hualunNumber = 2;
			hualun1.SetActive(false);
			hualun2.SetActive(true);
			hualun3.SetActive(false);
			smallgift.SetActive(false);
			hualun1GUI.SetActive(false);
			child.SetActive(false);
			ropechild.SetActive(true);
		}
		
		//hualun3----
		if (GUI.Button (new Rect (340, 120, 76, 209), string.Empty, Hualun3Guistyle)) {
			hualunNumber = 3;
			hualun1.SetActive(false);
			hualun2.SetActive(false);
			hualun3.SetActive(true);
			smallgift.SetActive(false);
			hualun1GUI.SetActive(false);
			child.SetActive(false);
			easyropechild.SetActive(true);
		}
		
		//hualun4----
		if (GUI.Button (new Rect (420, 120, 78, 226), string.Empty, Hualun4Guistyle)) {
			hualunNumber = 4;
			hualun4.SetActive(true);
			smallgift.SetActive(false);
			hualun1GUI.SetActive(false);
			child.SetActive(false);
			easyropechild.SetActive(true);
		}
		
		
		// The label is drawn after the buttons, so its texture is painted on top of them, while
		// clicks are still handled by the button calls above.
		GUI.Label (new Rect (130, 90, 450, 300), labelbg);

		EndUIResizing ();
	}
}
